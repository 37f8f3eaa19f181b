-- Columns that Centrale2's Database and Load_default read and write and that the version-204 tables lack:
-- the output of an arming mode, and the three extra macros of a key. Run once, after the update to 204.
ALTER TABLE LIVING_MODI_INSERIMENTO ADD USCITA SMALLINT;
ALTER TABLE LIVING_CHIAVI ADD PARAMETRO1 SMALLINT, ADD PARAMETRO2 SMALLINT, ADD PARAMETRO3 SMALLINT, ADD TIPO1 SMALLINT, ADD TIPO2 SMALLINT, ADD TIPO3 SMALLINT;
