-- Example: one small tournament on which every job of the program can be run.
-- Load it after schema.sql: psql -d turnierdb -f db/example.sql
INSERT INTO tbl_Turniere (tt_ID, tt_sName) VALUES (1, 'Vereinsmeisterschaft 2026');
INSERT INTO tbl_Turnierdaten (ttd_refTurnierID, ttd_sParameter, ttd_sWert) VALUES
    (1, 'Setting_TabPunkte', '1'), (1, 'Setting_TabSort', '1'), (1, 'Setting_TabFreilos', '2'),
    (1, 'Setting_Aufgegeben', '3'), (1, 'Setting_TabBuchholz', '0'), (1, 'Setting_Planung', '1');
INSERT INTO tbl_Tische (tti_ID, tti_refTurnier, tti_sTischName, tti_iHalle) VALUES
    (1, 1, '1', 1), (2, 1, '2', 1), (3, 1, '3', 1), (4, 1, '4', 1);
INSERT INTO tbl_Spieler (ts_ID, ts_refTurnierID, ts_sNachname, ts_sVorname, ts_sKurzZusatz, ts_sVereinName, ts_sVerband, ts_iVorgabe, ts_iSpielernummer) VALUES
    (1, 1, 'Adler', 'Anna', '', 'TTC Nord', 'TTVN', 0, 1),
    (2, 1, 'Berger', 'Ben', '', 'TTC Nord', 'TTVN', 0, 2),
    (3, 1, 'Claus', 'Carla', '', 'SV Süd', 'TTVN', 0, 3),
    (4, 1, 'Dorn', 'David', '', 'SV Süd', 'TTVN', 0, 4),
    (5, 1, 'Engel', 'Eva', '', 'TV West', 'TTVN', 0, 5),
    (6, 1, 'Fuchs', 'Felix', '', 'TV West', 'TTVN', 0, 6),
    (7, 1, 'Graf', 'Greta', '', 'TSV Ost', 'TTVN', 0, 7),
    (8, 1, 'Hahn', 'Hugo', '', 'TSV Ost', 'TTVN', 0, 8);
-- Classes: 0 Einzel, 1 Doppel, 3 Team. Phase types: 0 group, 1 knock-out.
INSERT INTO tbl_Klassen (tkl_ID, tkl_refTurnierID, tkl_refKlassentyp, tkl_sKlassenname, tkl_sFarbeKennzeichnung, tkl_iSaetze, tkl_refTeamMatrix, tkl_iPhaseTyp1, tkl_iPhaseTyp2, tkl_sName_P1, tkl_sName_P2) VALUES
    (1, 1, 0, 'Herren Einzel', '200_230_255', 5, 0, 0, 1, 'Vorrunde', 'Endrunde'),
    (2, 1, 1, 'Doppel', '255_230_200', 5, 0, 1, NULL, 'Hauptrunde', NULL),
    (3, 1, 3, 'Mannschaft', '220_255_220', 5, 1, 0, NULL, 'Gruppe', NULL);
INSERT INTO cor_Tisch_Klasse (ctk_refTisch, ctk_refKlasse) VALUES (1, 1), (2, 1), (3, 2), (4, 3);
INSERT INTO cor_Spieler_Anmeldung (csa_refSpielerID, csa_refTurnierID, csa_refKlassenID, csa_refDoppelPartner, csa_bAngemeldet, csa_iGesetzt) VALUES
    (1, 1, 1, 0, true, 0),
    (2, 1, 1, 0, true, 0),
    (3, 1, 1, 0, true, 0),
    (4, 1, 1, 0, true, 0),
    (5, 1, 1, 0, true, 0),
    (6, 1, 1, 0, true, 0),
    (7, 1, 1, 0, true, 0),
    (8, 1, 1, 0, true, 0),
    (1, 1, 2, 2, true, 0),
    (2, 1, 2, 1, true, 0),
    (3, 1, 2, 4, true, 0),
    (4, 1, 2, 3, true, 0),
    (5, 1, 2, 6, true, 0),
    (6, 1, 2, 5, true, 0),
    (7, 1, 2, 8, true, 0),
    (8, 1, 2, 7, true, 0);
INSERT INTO tbl_Teams (tte_ID, tte_refTurnierID, tte_sTeamname, tte_iSpieler1, tte_iSpieler2) VALUES
    (1, 1, 'TTC Nord', 1, 2), (2, 1, 'SV Süd', 3, 4), (3, 1, 'TV West', 5, 6);
INSERT INTO tbl_GruppenEinstellung (tge_refKlassenID, tge_iPhase, tge_iAnzahlSpieler, tge_iAnzahlGruppen) VALUES
    (1, 1, 4, 2), (1, 2, 4, 1), (2, 1, 8, 1), (3, 1, 3, 1);
INSERT INTO tbl_Gruppen (tgr_ID, tgr_refTurnierID, tgr_refKlassenID, tgr_iPhase, tgr_iPos, tgr_sGruppenName, tgr_refTisch) VALUES
    (1, 1, 1, 1, 1, 'A', 1), (2, 1, 1, 1, 2, 'B', 2), (3, 1, 3, 1, 1, 'M', 4);
INSERT INTO tbl_Tabelle (tta_refTurnierID, tta_refKlassenID, tta_refGruppenID, tta_refSpieler, tta_refSpieler2, tta_iLosPos, tta_iST, tta_iSpielePlus, tta_iSpieleMinus, tta_iSaetzePlus, tta_iSaetzeMinus, tta_iBalleDif) VALUES
    (1, 1, 1, 1, 0, 1, 0, 0, 0, 0, 0, 0),
    (1, 1, 1, 2, 0, 2, 0, 0, 0, 0, 0, 0),
    (1, 1, 1, 3, 0, 3, 0, 0, 0, 0, 0, 0),
    (1, 1, 1, 4, 0, 4, 0, 0, 0, 0, 0, 0),
    (1, 1, 2, 5, 0, 1, 0, 0, 0, 0, 0, 0),
    (1, 1, 2, 6, 0, 2, 0, 0, 0, 0, 0, 0),
    (1, 1, 2, 7, 0, 3, 0, 0, 0, 0, 0, 0),
    (1, 1, 2, 8, 0, 4, 0, 0, 0, 0, 0, 0),
    (1, 3, 3, 1, 0, 1, 0, 0, 0, 0, 0, 0),
    (1, 3, 3, 2, 0, 2, 0, 0, 0, 0, 0, 0),
    (1, 3, 3, 3, 0, 3, 0, 0, 0, 0, 0, 0);
-- Matches. Empty slot 0, bye -1; iPosAPlan/iPosBPlan +N = winner of match N, -N = loser of match N;
-- in the first round after a group phase +N = the N-th of its places (1st places by group, then 2nd places).
INSERT INTO tbl_Spiele (tsp_ID, tsp_refTurnier, tsp_refKlasse, tsp_refGruppe, tsp_iPhase, tsp_iRunde, tsp_iSpielnummer, tsp_sSpielbezeichnung, tsp_iStatus, tsp_iSatzA, tsp_iSatzB, tsp_refSpielerA_1, tsp_refSpielerA_2, tsp_refSpielerB_1, tsp_refSpielerB_2, tsp_iPosAPlan, tsp_iPosBPlan, tsp_refGeplanterTisch, tsp_bKampflos, tsp_bUbernommen) VALUES
    (1, 1, 1, 1, 1, 1, 1, '', 0, 0, 0, 1, 0, 4, 0, 0, 0, 1, false, false),
    (2, 1, 1, 1, 1, 1, 2, '', 0, 0, 0, 2, 0, 3, 0, 0, 0, 1, false, false),
    (3, 1, 1, 1, 1, 2, 3, '', 0, 0, 0, 1, 0, 3, 0, 0, 0, 1, false, false),
    (4, 1, 1, 1, 1, 2, 4, '', 0, 0, 0, 2, 0, 4, 0, 0, 0, 1, false, false),
    (5, 1, 1, 1, 1, 3, 5, '', 0, 0, 0, 1, 0, 2, 0, 0, 0, 1, false, false),
    (6, 1, 1, 1, 1, 3, 6, '', 0, 0, 0, 3, 0, 4, 0, 0, 0, 1, false, false),
    (7, 1, 1, 2, 1, 1, 7, '', 0, 0, 0, 5, 0, 8, 0, 0, 0, 2, false, false),
    (8, 1, 1, 2, 1, 1, 8, '', 0, 0, 0, 6, 0, 7, 0, 0, 0, 2, false, false),
    (9, 1, 1, 2, 1, 2, 9, '', 0, 0, 0, 5, 0, 7, 0, 0, 0, 2, false, false),
    (10, 1, 1, 2, 1, 2, 10, '', 0, 0, 0, 6, 0, 8, 0, 0, 0, 2, false, false),
    (11, 1, 1, 2, 1, 3, 11, '', 0, 0, 0, 5, 0, 6, 0, 0, 0, 2, false, false),
    (12, 1, 1, 2, 1, 3, 12, '', 0, 0, 0, 7, 0, 8, 0, 0, 0, 2, false, false),
    (13, 1, 1, 0, 2, 1, 13, 'Halbfinale', 0, 0, 0, 0, 0, 0, 0, 1, 4, 1, false, false),
    (14, 1, 1, 0, 2, 1, 14, 'Halbfinale', 0, 0, 0, 0, 0, 0, 0, 2, 3, 2, false, false),
    (15, 1, 1, 0, 2, 2, 15, 'Finale', 0, 0, 0, 0, 0, 0, 0, 13, 14, 1, false, false),
    (16, 1, 1, 0, 2, -2, 16, 'Spiel um Platz 3', 0, 0, 0, 0, 0, 0, 0, -13, -14, 2, false, false),
    (17, 1, 2, 0, 1, 1, 17, 'Halbfinale', 0, 0, 0, 1, 2, 3, 4, 0, 0, 3, false, false),
    (18, 1, 2, 0, 1, 1, 18, 'Halbfinale', 0, 0, 0, 5, 6, 7, 8, 0, 0, 3, false, false),
    (19, 1, 2, 0, 1, 2, 19, 'Finale', 0, 0, 0, 0, 0, 0, 0, 17, 18, 3, false, false);
-- Team matches of group M (its single games are made when a line-up is entered).
INSERT INTO tbl_Spiele_Team (tst_ID, tst_refTurnier, tst_refKlasse, tst_refGruppe, tst_iPhase, tst_iRunde, tst_iSpielnummer, tst_sSpielbezeichnung, tst_iStatus, tst_iSpieleA, tst_iSpieleB, tst_iSaetzeA, tst_iSaetzeB, tst_iBallDif, tst_refTeamA, tst_refTeamB, tst_iPosAPlan, tst_iPosBPlan, tst_refGeplanterTisch, tst_bKampflos, tst_bUbernommen) VALUES
    (1, 1, 3, 3, 1, 1, 1, '', 0, 0, 0, 0, 0, 0, 1, 2, 0, 0, 4, false, false),
    (2, 1, 3, 3, 1, 2, 2, '', 0, 0, 0, 0, 0, 0, 1, 3, 0, 0, 4, false, false),
    (3, 1, 3, 3, 1, 3, 3, '', 0, 0, 0, 0, 0, 0, 2, 3, 0, 0, 4, false, false);
-- Keep the serial keys past the example's own IDs.
SELECT setval(pg_get_serial_sequence('tbl_turniere', 'tt_id'), (SELECT MAX(tt_id) FROM tbl_Turniere));
SELECT setval(pg_get_serial_sequence('tbl_tische', 'tti_id'), (SELECT MAX(tti_id) FROM tbl_Tische));
SELECT setval(pg_get_serial_sequence('tbl_spieler', 'ts_id'), (SELECT MAX(ts_id) FROM tbl_Spieler));
SELECT setval(pg_get_serial_sequence('tbl_klassen', 'tkl_id'), (SELECT MAX(tkl_id) FROM tbl_Klassen));
SELECT setval(pg_get_serial_sequence('tbl_teams', 'tte_id'), (SELECT MAX(tte_id) FROM tbl_Teams));
SELECT setval(pg_get_serial_sequence('tbl_gruppen', 'tgr_id'), (SELECT MAX(tgr_id) FROM tbl_Gruppen));
SELECT setval(pg_get_serial_sequence('tbl_spiele', 'tsp_id'), (SELECT MAX(tsp_id) FROM tbl_Spiele));
SELECT setval(pg_get_serial_sequence('tbl_spiele_team', 'tst_id'), (SELECT MAX(tst_id) FROM tbl_Spiele_Team));
