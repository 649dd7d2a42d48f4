-- The sample database of the PostgreSQL stand-in (start-db.sh).
CREATE TABLE "Customer" (
    "ID" serial PRIMARY KEY,
    "Name" varchar(50) NOT NULL,
    "Email" varchar(100),
    "Birthday" timestamp
);

CREATE TABLE "OrderLine" (
    "OrderNo" int NOT NULL,
    "LineNo" smallint NOT NULL,
    "ProductCode" uuid NOT NULL,
    "Price" numeric(10, 2),
    "Shipped" boolean NOT NULL,
    PRIMARY KEY ("OrderNo", "LineNo")
);

CREATE TABLE "Product" (
    "Code" uuid PRIMARY KEY,
    "Stock" bigint NOT NULL,
    "Photo" bytea
);
