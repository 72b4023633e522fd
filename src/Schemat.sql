-- DMS Forms: database schema (SQL Server and SQL Server Compact 3.5); ids are assigned by the program as max+1
CREATE TABLE for_rejestry_grupy (
    grupa_id int NOT NULL,
    nazwa nvarchar(35) NULL,
    PRIMARY KEY (grupa_id)
)
GO
CREATE TABLE for_rejestry (
    rej_id int NOT NULL,
    nazwa nvarchar(35) NULL,
    symbol nvarchar(5) NULL,
    grupa_id int DEFAULT 0 NOT NULL,
    dokumenty nvarchar(4000) NULL,
    numer_szablon nvarchar(255) NULL,
    numer_separator nvarchar(1) NULL,
    numer_zerowanie nchar(1) NULL,
    numer_edycja bit DEFAULT 0 NOT NULL,
    numer_auto bit DEFAULT 0 NOT NULL,
    blokada bit DEFAULT 0 NOT NULL,
    modyfikacja nchar(2) NULL,
    PRIMARY KEY (rej_id)
)
GO
CREATE TABLE slo_dokumenty_grupy (
    grupa_id int NOT NULL,
    nazwa nvarchar(35) NULL,
    PRIMARY KEY (grupa_id)
)
GO
CREATE TABLE slo_dokumenty (
    dok_id int NOT NULL,
    nazwa nvarchar(35) NULL,
    symbol nvarchar(10) NULL,
    grupa_id int DEFAULT 0 NOT NULL,
    tytul nvarchar(255) NULL,
    szab_nazwa nvarchar(255) NULL,
    szab_html ntext NULL,
    PRIMARY KEY (dok_id)
)
GO
CREATE TABLE slo_dokumenty_pola (
    dok_id int NOT NULL,
    lp int NOT NULL,
    nazwa nvarchar(255) NULL,
    typ nvarchar(20) NULL,
    lista nvarchar(4000) NULL,
    wymagane bit NULL,
    kolumna int NULL,
    etap_edycja int DEFAULT 0 NULL,
    PRIMARY KEY (dok_id, lp)
)
GO
CREATE TABLE slo_dokumenty_decyzje (
    dok_id int NOT NULL,
    lp int NOT NULL,
    etap_lp int NULL,
    akceptacja nvarchar(500) NULL,
    PRIMARY KEY (dok_id, lp)
)
GO
-- no column lp: it is selected unqualified from a join with slo_dokumenty_decyzje
CREATE TABLE slo_dokumenty_obieg (
    dok_id int NOT NULL,
    etap_lp int NOT NULL,
    user_id int DEFAULT 0 NOT NULL,
    user_grupa_id int DEFAULT 0 NOT NULL,
    edycja bit DEFAULT 0 NOT NULL,
    goto_lp int NULL,
    przekazanie nvarchar(20) NULL,
    PRIMARY KEY (dok_id, etap_lp)
)
GO
CREATE TABLE slo_dokumenty_pliki (
    dok_id int NOT NULL,
    lp int NOT NULL,
    nazwa nvarchar(255) NULL,
    plik image NULL,
    PRIMARY KEY (dok_id, lp)
)
GO
CREATE TABLE slo_dokumenty_statusy (
    stat_id int NOT NULL,
    nazwa nvarchar(20) NULL,
    kolejnosc int DEFAULT 0 NOT NULL,
    user_id int NOT NULL,
    PRIMARY KEY (stat_id)
)
GO
-- no column obieg_lp: it is selected unqualified from a join with for_dokumenty_obieg
CREATE TABLE for_dokumenty (
    for_id bigint NOT NULL,
    rej_id int NOT NULL,
    rej_numer nvarchar(100) NULL,
    rej_order nchar(19) NOT NULL,
    rej_data datetime NOT NULL,
    dok_id int NOT NULL,
    dok_data datetime NOT NULL,
    dok_numer nvarchar(255) NULL,
    dok_obieg int DEFAULT 0 NOT NULL,
    dok_obieg_max int DEFAULT 0 NOT NULL,
    dok_obieg_end bit DEFAULT 0 NOT NULL,
    dok_wersja int DEFAULT 0 NOT NULL,
    wer_lp int DEFAULT 0 NOT NULL,
    user_id_wpr int NOT NULL,
    user_id_od int NULL,
    user_id_ma int NOT NULL,
    user_id_do int NULL,
    user_id_wim int NULL,
    wpr_data datetime NULL,
    dok_goto_lp int NULL,
    dok_pole1 nvarchar(4000) NULL,
    dok_pole2 nvarchar(4000) NULL,
    dok_pole3 nvarchar(4000) NULL,
    dok_pole4 nvarchar(4000) NULL,
    dok_pole5 nvarchar(4000) NULL,
    dok_szablon ntext NULL,
    PRIMARY KEY (for_id)
)
GO
CREATE INDEX ix_for_dokumenty_rej ON for_dokumenty (rej_id, rej_order)
GO
CREATE INDEX ix_for_dokumenty_ma ON for_dokumenty (user_id_ma, user_id_do)
GO
CREATE INDEX ix_for_dokumenty_wpr ON for_dokumenty (user_id_wpr, rej_data)
GO
CREATE INDEX ix_for_dokumenty_dok ON for_dokumenty (dok_id)
GO
CREATE TABLE for_dokumenty_pola (
    for_id bigint NOT NULL,
    dok_wersja int DEFAULT 0 NOT NULL,
    lp int NOT NULL,
    nazwa nvarchar(255) NULL,
    typ nvarchar(20) NULL,
    lista nvarchar(4000) NULL,
    wymagane bit NULL,
    kolumna int NULL,
    wartosc nvarchar(4000) NULL,
    etap_edycja int DEFAULT 0 NULL,
    PRIMARY KEY (for_id, lp)
)
GO
CREATE TABLE for_dokumenty_decyzje (
    for_id bigint NOT NULL,
    dok_wersja int DEFAULT 0 NOT NULL,
    lp int NOT NULL,
    etap_lp int NULL,
    obieg_lp int NULL,
    user_id int DEFAULT 0 NOT NULL,
    user_grupa_id int DEFAULT 0 NOT NULL,
    akceptacja nvarchar(500) NULL,
    tak bit NULL,
    PRIMARY KEY (for_id, lp)
)
GO
CREATE TABLE for_dokumenty_obieg (
    for_id bigint NOT NULL,
    dok_wersja int DEFAULT 0 NOT NULL,
    lp int NOT NULL,
    etap_lp int NULL,
    obieg_lp int NULL,
    user_id int DEFAULT 0 NOT NULL,
    user_grupa_id int DEFAULT 0 NOT NULL,
    edycja bit DEFAULT 0 NOT NULL,
    goto_lp int NULL,
    przekazanie nvarchar(20) NULL,
    user_id_ma int NULL,
    user_id_do int NULL,
    data_ma datetime NULL,
    data_do datetime NULL,
    uwagi_ma nvarchar(4000) NULL,
    user_id_zas int NULL,
    user_id_za int NULL
)
GO
CREATE INDEX ix_for_dokumenty_obieg ON for_dokumenty_obieg (for_id, lp)
GO
CREATE TABLE for_dokumenty_pliki (
    plik_id bigint NOT NULL,
    for_id bigint NOT NULL,
    lp int DEFAULT 0 NOT NULL,
    dok_wersja int DEFAULT 0 NOT NULL,
    obieg_lp int NULL,
    nazwa nvarchar(255) NULL,
    typ nvarchar(50) NULL,
    user_id int NOT NULL,
    data datetime NOT NULL,
    obraz image NULL,
    PRIMARY KEY (plik_id)
)
GO
CREATE TABLE db_users_grupy (
    grupa_id int NOT NULL,
    nazwa nvarchar(35) NULL,
    symbol nvarchar(10) NULL,
    PRIMARY KEY (grupa_id)
)
GO
CREATE TABLE db_users (
    user_id int NOT NULL,
    login nvarchar(50) NOT NULL,
    haslo nvarchar(255) NULL,
    nazwa nvarchar(35) NULL,
    symbol nvarchar(30) NULL,
    admin bit DEFAULT 0 NOT NULL,
    blokada bit DEFAULT 0 NOT NULL,
    ukryj bit DEFAULT 0 NOT NULL,
    wirtualny bit DEFAULT 0 NOT NULL,
    bezmenu bit DEFAULT 0 NOT NULL,
    bezod bit DEFAULT 0 NOT NULL,
    bezdo bit DEFAULT 0 NOT NULL,
    zmianaprze bit NULL,
    grupa_id int DEFAULT 0 NOT NULL,
    stanowisko nvarchar(30) NULL,
    user_id_nad int NULL,
    user_id_kon int NULL,
    user_id_nad2 int NULL,
    user_id_nad3 int NULL,
    telefon_wew nvarchar(20) NULL,
    telefon_kom nvarchar(100) NULL,
    pokoj_nr nvarchar(10) NULL,
    email nvarchar(100) NULL,
    uwagi nvarchar(500) NULL,
    mail_dok_ma bit NULL,
    mail_dok_end bit NULL,
    mail_dok_etap bit NULL,
    mail_dok_akce bit NULL,
    mail_dok_anmo bit NULL,
    mail_dok_epo bit NULL,
    mail_dok_ewi bit NULL,
    mail_dok_anpo bit NULL,
    mail_dok_beza bit NULL,
    mail_dok_zaak bit NULL,
    mail_dok_anpr bit NULL,
    urlop_od datetime NULL,
    urlop_do datetime NULL,
    urlop_user_do int NULL,
    urlop_user_tak bit DEFAULT 0 NOT NULL,
    PRIMARY KEY (user_id)
)
GO
CREATE TABLE db_users_dostep (
    user_id int NOT NULL,
    tablica nvarchar(20) NOT NULL,
    dostep nvarchar(4000) NULL,
    uprawnienia nvarchar(4000) NULL,
    PRIMARY KEY (user_id, tablica)
)
GO
CREATE TABLE slo_kontrahenci_grupy (
    grupa_id int NOT NULL,
    nazwa nvarchar(50) NULL,
    PRIMARY KEY (grupa_id)
)
GO
CREATE TABLE slo_kontrahenci (
    kon_id int NOT NULL,
    grupa_id int DEFAULT 0 NOT NULL,
    nazwa nvarchar(255) NULL,
    nip nvarchar(20) NULL,
    kodpocz nvarchar(10) NULL,
    miejscowosc nvarchar(50) NULL,
    ulica nvarchar(100) NULL,
    telefon nvarchar(100) NULL,
    fax nvarchar(50) NULL,
    email nvarchar(100) NULL,
    www nvarchar(100) NULL,
    uwagi ntext NULL,
    wpr_data datetime NOT NULL,
    wpr_user_id int NULL,
    mod_data datetime NULL,
    mod_user_id int NULL,
    PRIMARY KEY (kon_id)
)
GO
CREATE TABLE slo_przedstawiciele_grupy (
    grupa_id int NOT NULL,
    nazwa nvarchar(50) NULL,
    PRIMARY KEY (grupa_id)
)
GO
-- kon_nazwa, kon_adres and kon_telefon are copies of the contractor's data, read from p.*
CREATE TABLE slo_przedstawiciele (
    przed_id int NOT NULL,
    kon_id int NULL,
    grupa_id int DEFAULT 0 NOT NULL,
    nazwa nvarchar(100) NULL,
    stanowisko nvarchar(100) NULL,
    miejsce nvarchar(255) NULL,
    telefon nvarchar(100) NULL,
    email nvarchar(100) NULL,
    www nvarchar(100) NULL,
    uwagi ntext NULL,
    kon_nazwa nvarchar(255) NULL,
    kon_adres nvarchar(255) NULL,
    kon_telefon nvarchar(100) NULL,
    wpr_data datetime NOT NULL,
    wpr_user_id int NULL,
    mod_data datetime NULL,
    mod_user_id int NULL,
    PRIMARY KEY (przed_id)
)
GO
CREATE TABLE db_parametry (
    nazwa nvarchar(50) NOT NULL PRIMARY KEY,
    sekcja nvarchar(20) NULL,
    opis nvarchar(100) NULL,
    wartosc nvarchar(4000) NULL,
    obraz image NULL
)
GO
CREATE TABLE db_filtry (
    user_id int NOT NULL,
    widok nvarchar(50) NOT NULL,
    nazwa nvarchar(50) NOT NULL,
    komenda nvarchar(4000) NULL,
    definicja ntext NULL,
    PRIMARY KEY (user_id, widok, nazwa)
)
GO
CREATE TABLE db_wersja (
    wersja int NOT NULL
)
