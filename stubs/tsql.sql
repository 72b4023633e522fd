-- Stand-in for: the T-SQL built-ins of Microsoft SQL Server that the program's SQL uses, taught to
-- PostgreSQL. The OLE DB stand-in (stubs/OleDb) runs this once per database and process, and
-- rewrites in the SQL text what PostgreSQL cannot learn (see OleDbCommand.cs). Safe to run again.

-- GETDATE(): the server's local time, as a T-SQL datetime (timestamp without time zone).
CREATE OR REPLACE FUNCTION getdate() RETURNS timestamp
    LANGUAGE sql STABLE AS 'SELECT statement_timestamp()::timestamp';

-- ISNULL(a, b): b when a is NULL.
CREATE OR REPLACE FUNCTION isnull(a anycompatible, b anycompatible) RETURNS anycompatible
    LANGUAGE sql IMMUTABLE AS 'SELECT coalesce(a, b)';

-- LEN(x): length without trailing spaces.
CREATE OR REPLACE FUNCTION len(x text) RETURNS int
    LANGUAGE sql IMMUTABLE AS 'SELECT length(rtrim(x))';

-- DATEDIFF(part, a, b): boundaries of part crossed from a to b. The stand-in turns the bare
-- part name (day) into a string: DATEDIFF(day, ...) -> datediff('day', ...).
CREATE OR REPLACE FUNCTION datediff(part text, a timestamp, b timestamp) RETURNS int
    LANGUAGE sql IMMUTABLE AS $$
    SELECT CASE lower(part)
        WHEN 'year' THEN extract(year FROM b) - extract(year FROM a)
        WHEN 'month' THEN (extract(year FROM b) - extract(year FROM a)) * 12
                          + extract(month FROM b) - extract(month FROM a)
        WHEN 'day' THEN b::date - a::date
    END::int $$;

-- CONVERT(nvarchar(n), x[, style]): nvarchar(n) is a function giving n, convert() gives text cut
-- to n characters. Style 20 (and 120) is 'yyyy-mm-dd hh:mi:ss'; it is the only style the code uses.
CREATE OR REPLACE FUNCTION nvarchar(n int) RETURNS int
    LANGUAGE sql IMMUTABLE AS 'SELECT n';
CREATE OR REPLACE FUNCTION convert(n int, x anyelement) RETURNS text
    LANGUAGE sql IMMUTABLE AS 'SELECT left(x::text, n)';
CREATE OR REPLACE FUNCTION convert(n int, x timestamp, style int) RETURNS text
    LANGUAGE sql IMMUTABLE AS $$SELECT left(to_char(x, 'YYYY-MM-DD HH24:MI:SS'), n)$$;

-- COUNT(...) gives int in T-SQL (bigint in PostgreSQL): the stand-in calls tsql_count instead.
CREATE OR REPLACE FUNCTION tsql_count_step(n int) RETURNS int
    LANGUAGE sql IMMUTABLE AS 'SELECT n + 1';
CREATE OR REPLACE FUNCTION tsql_count_step(n int, x anyelement) RETURNS int
    LANGUAGE sql IMMUTABLE STRICT AS 'SELECT n + 1';
CREATE OR REPLACE AGGREGATE tsql_count(*) (SFUNC = tsql_count_step, STYPE = int, INITCOND = '0');
CREATE OR REPLACE AGGREGATE tsql_count(anyelement) (SFUNC = tsql_count_step, STYPE = int, INITCOND = '0');

-- LIKE on dates and numbers compares their text, as SQL Server's implicit conversion does
-- (dates as 'yyyy-mm-dd hh:mi:ss'). The stand-in writes LIKE as ILIKE (case-insensitive, as
-- T-SQL's usual collation), which is the operator ~~*.
CREATE OR REPLACE FUNCTION tsql_ilike(x timestamp, p text) RETURNS bool
    LANGUAGE sql IMMUTABLE AS $$SELECT to_char(x, 'YYYY-MM-DD HH24:MI:SS') ILIKE p$$;
CREATE OR REPLACE FUNCTION tsql_ilike(x bigint, p text) RETURNS bool
    LANGUAGE sql IMMUTABLE AS 'SELECT x::text ILIKE p';

DO $$ BEGIN
    -- text + text: concatenation; NULL + text is NULL, as in T-SQL (textcat is strict).
    CREATE OPERATOR + (LEFTARG = text, RIGHTARG = text, FUNCTION = textcat);
EXCEPTION WHEN duplicate_function THEN NULL; END $$;
DO $$ BEGIN
    CREATE OPERATOR ~~* (LEFTARG = timestamp, RIGHTARG = text, FUNCTION = tsql_ilike);
EXCEPTION WHEN duplicate_function THEN NULL; END $$;
DO $$ BEGIN
    CREATE OPERATOR ~~* (LEFTARG = bigint, RIGHTARG = text, FUNCTION = tsql_ilike);
EXCEPTION WHEN duplicate_function THEN NULL; END $$;
