-- Tables of the tournament database (PostgreSQL). Prefix of a column name gives its type:
-- _ID serial key; _ref and _i integer; _s text; _d timestamp; _b boolean.

-- The program's SQL joins text with + and compares boolean columns with 0/1.
CREATE OPERATOR + (LEFTARG = text, RIGHTARG = text, FUNCTION = textcat);
CREATE FUNCTION bool_eq_int(boolean, integer) RETURNS boolean AS 'SELECT $1 = ($2 <> 0)' LANGUAGE SQL IMMUTABLE;
CREATE OPERATOR = (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = bool_eq_int);

CREATE TABLE tbl_Turniere (
    tt_ID serial PRIMARY KEY,
    tt_sName text
);

CREATE TABLE tbl_Turnierdaten (
    ttd_refTurnierID integer,
    ttd_sParameter text,
    ttd_sWert text
);

CREATE TABLE tbl_Klassen (
    tkl_ID serial PRIMARY KEY,
    tkl_refTurnierID integer,
    tkl_refKlassentyp integer,
    tkl_sKlassenname text,
    tkl_sFarbeKennzeichnung text,
    tkl_iSaetze integer,
    tkl_refTeamMatrix integer,
    tkl_iPhaseTyp1 integer,
    tkl_iPhaseTyp2 integer,
    tkl_iPhaseTyp3 integer,
    tkl_iPhaseTyp4 integer,
    tkl_iPhaseTyp5 integer,
    tkl_sName_P1 text,
    tkl_sName_P2 text,
    tkl_sName_P3 text,
    tkl_sName_P4 text,
    tkl_sName_P5 text,
    tkl_iSaetze_P1 integer,
    tkl_iSaetze_P1_AbSaetze integer,
    tkl_iSaetze_P1_AbRunde integer,
    tkl_iSaetze_P2 integer,
    tkl_iSaetze_P2_AbSaetze integer,
    tkl_iSaetze_P2_AbRunde integer,
    tkl_iSaetze_P3 integer,
    tkl_iSaetze_P3_AbSaetze integer,
    tkl_iSaetze_P3_AbRunde integer,
    tkl_iSaetze_P4 integer,
    tkl_iSaetze_P4_AbSaetze integer,
    tkl_iSaetze_P4_AbRunde integer,
    tkl_iSaetze_P5 integer,
    tkl_iSaetze_P5_AbSaetze integer,
    tkl_iSaetze_P5_AbRunde integer
);

CREATE TABLE tbl_Spieler (
    ts_ID serial PRIMARY KEY,
    ts_refTurnierID integer,
    ts_sNachname text,
    ts_sVorname text,
    ts_sKurzZusatz text,
    ts_sAltName text,
    ts_iVorgabe integer,
    ts_sVereinName text,
    ts_sVerband text,
    ts_iSpielernummer integer
);

CREATE TABLE cor_Spieler_Anmeldung (
    csa_refSpielerID integer,
    csa_refTurnierID integer,
    csa_refKlassenID integer,
    csa_refDoppelPartner integer,
    csa_bAngemeldet boolean,
    csa_iGesetzt integer
);

CREATE TABLE tbl_Teams (
    tte_ID serial PRIMARY KEY,
    tte_refTurnierID integer,
    tte_sTeamname text,
    tte_iSpieler1 integer,
    tte_iSpieler2 integer,
    tte_iSpieler3 integer,
    tte_iSpieler4 integer,
    tte_iSpieler5 integer,
    tte_iSpieler6 integer,
    tte_iSpieler7 integer,
    tte_iSpieler8 integer,
    tte_iSpieler9 integer,
    tte_iSpieler10 integer
);

CREATE TABLE tbl_Tische (
    tti_ID serial PRIMARY KEY,
    tti_refTurnier integer,
    tti_sTischName text,
    tti_iHalle integer
);

CREATE TABLE cor_Tisch_Klasse (
    ctk_refTisch integer,
    ctk_refKlasse integer
);

CREATE TABLE tbl_Gruppen (
    tgr_ID serial PRIMARY KEY,
    tgr_refTurnierID integer,
    tgr_refKlassenID integer,
    tgr_iPhase integer,
    tgr_iPos integer,
    tgr_sGruppenName text,
    tgr_refTisch integer
);

CREATE TABLE tbl_GruppenEinstellung (
    tge_refKlassenID integer,
    tge_iPhase integer,
    tge_iAnzahlSpieler integer,
    tge_iAnzahlGruppen integer
);

CREATE TABLE tbl_Tabelle (
    tta_refTurnierID integer,
    tta_refKlassenID integer,
    tta_refGruppenID integer,
    tta_refSpieler integer,
    tta_refSpieler2 integer,
    tta_iLosPos integer,
    tta_iPlatz integer,
    tta_iST integer,
    tta_iSpielePlus integer,
    tta_iSpieleMinus integer,
    tta_iSaetzePlus integer,
    tta_iSaetzeMinus integer,
    tta_iBalleDif integer,
    tta_iVGSpielePlus integer,
    tta_iVGSpieleMinus integer,
    tta_iVGSaetzePlus integer,
    tta_iVGSaetzeMinus integer,
    tta_iVGBalleDif integer,
    tta_iBuchholz1 integer,
    tta_iBuchholz2 integer,
    tta_iAV integer
);

CREATE TABLE tbl_Spiele (
    tsp_ID serial PRIMARY KEY,
    tsp_refTurnier integer,
    tsp_refKlasse integer,
    tsp_refGruppe integer,
    tsp_refTeamSpiel integer,
    tsp_iPhase integer,
    tsp_iRunde integer,
    tsp_iSpielnummer integer,
    tsp_sSpielbezeichnung text,
    tsp_iStatus integer,
    tsp_iPosAPlan integer,
    tsp_iPosBPlan integer,
    tsp_refTisch integer,
    tsp_refGeplanterTisch integer,
    tsp_dGeplanterStart timestamp,
    tsp_dSpielStart timestamp,
    tsp_dSpielende timestamp,
    tsp_sSchiedsrichter text,
    tsp_iAufrufe_Spieler1 integer,
    tsp_iAufrufe_Spieler2 integer,
    tsp_iAufrufe_Schiri integer,
    tsp_bKampflos boolean,
    tsp_bUbernommen boolean,
    tsp_iSatzA integer,
    tsp_iSatzB integer,
    tsp_iSatz1 integer,
    tsp_iSatz2 integer,
    tsp_iSatz3 integer,
    tsp_iSatz4 integer,
    tsp_iSatz5 integer,
    tsp_iSatz6 integer,
    tsp_iSatz7 integer,
    tsp_refSpielerA_1 integer,
    tsp_refSpielerA_2 integer,
    tsp_refSpielerB_1 integer,
    tsp_refSpielerB_2 integer,
    tsp_dSendtoJanova timestamp,
    tsp_dLastJanovaResults timestamp
);

CREATE TABLE tbl_Spiele_Team (
    tst_ID serial PRIMARY KEY,
    tst_refTurnier integer,
    tst_refKlasse integer,
    tst_refGruppe integer,
    tst_iPhase integer,
    tst_iRunde integer,
    tst_iSpielnummer integer,
    tst_sSpielbezeichnung text,
    tst_iStatus integer,
    tst_iPosAPlan integer,
    tst_iPosBPlan integer,
    tst_refTisch integer,
    tst_refGeplanterTisch integer,
    tst_dGeplanterStart timestamp,
    tst_dSpielStart timestamp,
    tst_dSpielende timestamp,
    tst_sSchiedsrichter text,
    tst_iAufrufe_Spieler1 integer,
    tst_iAufrufe_Spieler2 integer,
    tst_iAufrufe_Schiri integer,
    tst_bKampflos boolean,
    tst_bUbernommen boolean,
    tst_iSpieleA integer,
    tst_iSpieleB integer,
    tst_iSaetzeA integer,
    tst_iSaetzeB integer,
    tst_iBallDif integer,
    tst_refTeamA integer,
    tst_refTeamB integer,
    tst_refTischZusatz integer
);

CREATE TABLE tbl_Spiele_TeamAuf (
    tsta_refKlasse integer,
    tsta_refTeamSpiel integer,
    tsta_refPos integer,
    tsta_refSpielerA1 integer,
    tsta_refSpielerA2 integer,
    tsta_refSpielerB1 integer,
    tsta_refSpielerB2 integer
);

CREATE TABLE tbl_SpieleLive (
    tsl_refTurnierID integer,
    tsl_SpielID integer,
    tsl_SatzA integer,
    tsl_SatzB integer,
    tsl_iS1_A integer,
    tsl_iS1_B integer,
    tsl_iS2_A integer,
    tsl_iS2_B integer,
    tsl_iS3_A integer,
    tsl_iS3_B integer,
    tsl_iS4_A integer,
    tsl_iS4_B integer,
    tsl_iS5_A integer,
    tsl_iS5_B integer,
    tsl_iS6_A integer,
    tsl_iS6_B integer,
    tsl_iS7_A integer,
    tsl_iS7_B integer,
    tsl_iS8_A integer,
    tsl_iS8_B integer
);

CREATE TABLE tbl_Schiedsrichter (
    tsr_ID serial PRIMARY KEY,
    tsr_refTurnier integer,
    tsr_refKlasse integer,
    tsr_sName text,
    tsr_bDone boolean
);

CREATE TABLE conf_Settings (
    Parameter text,
    Wert text
);

CREATE TABLE def_KlassenTyp (
    dkt_ID serial PRIMARY KEY,
    dkt_sTitel text
);

CREATE TABLE def_TabellenSortierung (
    dts_ID serial PRIMARY KEY,
    dts_sName text,
    dts_iKrit1 integer,
    dts_iKrit2 integer,
    dts_iKrit3 integer,
    dts_iKrit4 integer,
    dts_iKrit5 integer
);

CREATE TABLE def_Matrix_Gruppen (
    dmg_iMatrixID integer,
    dmg_iTeamZahl integer,
    dmg_iRunde integer,
    dmg_iSpiel integer,
    dmg_iTeam_A integer,
    dmg_iTeam_B integer
);

CREATE TABLE def_Matrix_Team (
    dmt_refMatrix integer,
    dmt_sName text,
    dmt_iEinzel integer,
    dmt_iDoppel integer,
    dmt_iSpiele integer,
    dmt_bDurchspielen boolean,
    dmt_sSpiel1 text,
    dmt_sSpiel2 text,
    dmt_sSpiel3 text,
    dmt_sSpiel4 text,
    dmt_sSpiel5 text,
    dmt_sSpiel6 text,
    dmt_sSpiel7 text,
    dmt_sSpiel8 text,
    dmt_sSpiel9 text
);

-- Reference rows the program reads.
INSERT INTO def_KlassenTyp (dkt_ID, dkt_sTitel) VALUES (0, 'Einzel'), (1, 'Doppel'), (2, 'Mixed'), (3, 'Team');
-- Criteria: 1 games won, 2 game difference, 3 sets won, 4 set difference, 5 ball difference,
-- 6 direct comparison, 7 Buchholz 1, 8 Buchholz 2; 0 unused.
INSERT INTO def_TabellenSortierung (dts_ID, dts_sName, dts_iKrit1, dts_iKrit2, dts_iKrit3, dts_iKrit4, dts_iKrit5) VALUES
    (1, 'Punkte, direkter Vergleich, Sätze, Bälle', 1, 6, 4, 5, 0),
    (2, 'Punkte, Sätze, Bälle', 1, 4, 5, 0, 0),
    (3, 'Punkte, Buchholz', 1, 7, 8, 4, 5);
INSERT INTO def_Matrix_Team (dmt_refMatrix, dmt_sName, dmt_iEinzel, dmt_iDoppel, dmt_iSpiele, dmt_bDurchspielen, dmt_sSpiel1, dmt_sSpiel2, dmt_sSpiel3, dmt_sSpiel4, dmt_sSpiel5) VALUES
    (1, 'Corbillon-Cup', 2, 1, 5, false, 'E1#E2', 'E2#E1', 'D1#D1', 'E1#E1', 'E2#E2');
-- Round-robin order for groups of an even size (circle method): round, game, team A, team B.
INSERT INTO def_Matrix_Gruppen (dmg_iMatrixID, dmg_iTeamZahl, dmg_iRunde, dmg_iSpiel, dmg_iTeam_A, dmg_iTeam_B) VALUES
    (1, 4, 1, 1, 1, 4),
    (1, 4, 1, 2, 2, 3),
    (1, 4, 2, 1, 1, 3),
    (1, 4, 2, 2, 4, 2),
    (1, 4, 3, 1, 1, 2),
    (1, 4, 3, 2, 3, 4),
    (1, 6, 1, 1, 1, 6),
    (1, 6, 1, 2, 2, 5),
    (1, 6, 1, 3, 3, 4),
    (1, 6, 2, 1, 1, 5),
    (1, 6, 2, 2, 6, 4),
    (1, 6, 2, 3, 2, 3),
    (1, 6, 3, 1, 1, 4),
    (1, 6, 3, 2, 5, 3),
    (1, 6, 3, 3, 6, 2),
    (1, 6, 4, 1, 1, 3),
    (1, 6, 4, 2, 4, 2),
    (1, 6, 4, 3, 5, 6),
    (1, 6, 5, 1, 1, 2),
    (1, 6, 5, 2, 3, 6),
    (1, 6, 5, 3, 4, 5),
    (1, 8, 1, 1, 1, 8),
    (1, 8, 1, 2, 2, 7),
    (1, 8, 1, 3, 3, 6),
    (1, 8, 1, 4, 4, 5),
    (1, 8, 2, 1, 1, 7),
    (1, 8, 2, 2, 8, 6),
    (1, 8, 2, 3, 2, 5),
    (1, 8, 2, 4, 3, 4),
    (1, 8, 3, 1, 1, 6),
    (1, 8, 3, 2, 7, 5),
    (1, 8, 3, 3, 8, 4),
    (1, 8, 3, 4, 2, 3),
    (1, 8, 4, 1, 1, 5),
    (1, 8, 4, 2, 6, 4),
    (1, 8, 4, 3, 7, 3),
    (1, 8, 4, 4, 8, 2),
    (1, 8, 5, 1, 1, 4),
    (1, 8, 5, 2, 5, 3),
    (1, 8, 5, 3, 6, 2),
    (1, 8, 5, 4, 7, 8),
    (1, 8, 6, 1, 1, 3),
    (1, 8, 6, 2, 4, 2),
    (1, 8, 6, 3, 5, 8),
    (1, 8, 6, 4, 6, 7),
    (1, 8, 7, 1, 1, 2),
    (1, 8, 7, 2, 3, 8),
    (1, 8, 7, 3, 4, 7),
    (1, 8, 7, 4, 5, 6);
