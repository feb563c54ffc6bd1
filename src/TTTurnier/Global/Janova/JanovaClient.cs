using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using TTTurnier.Global.Data;

namespace TTTurnier.Global.Janova
{
    /// <summary>
    /// Link to the Janova scoreboard service over HTTP with JSON (protocol: stubs/JanovaService/Program.cs).
    /// Janova match IDs are the local tsp_IDs. A failed call returns false with the text in LastErrorMessage.
    /// </summary>
    public class JanovaClient
    {
        public string Token = "";
        public string TurnierUUID = "";
        /// <summary>0 = send by hand only, 1 = also when the match is called, 2 = also when it is started.</summary>
        public int ToJanova;
        /// <summary>0 = fetch by hand only, otherwise MainForm.JanovaTimer fetches.</summary>
        public int FromJanova;
        public string BaseAddress = "http://127.0.0.1:8790/";
        public string LastErrorMessage = "";
        public DateTime LastTick = DateTime.Now;
        public DataTable MatchesDT = new DataTable();
        /// <summary>The log of AddMessage.</summary>
        public List<string> Messages = new List<string>();
        private readonly Database db = new Database();

        public JanovaClient()
        {
            MatchesDT.Columns.Add("ID", typeof(int));
            MatchesDT.Columns.Add("state", typeof(string));
            MatchesDT.Columns.Add("CreateSecond", typeof(long));
        }

        /// <summary>Logs the text; with notify it also shows in the main window's status bar.</summary>
        public void AddMessage(string text, bool isError, bool notify)
        {
            Messages.Add(DateTime.Now.ToString("dd.MM. HH:mm:ss ") + (isError ? "Fehler: " : "") + text);
            if (notify) Application.OpenForms.OfType<MainForm>().FirstOrDefault()?.SetMenuBar(100, "Janova: " + text);
        }

        /// <summary>Sends the match (players, class, table, number) to Janova and notes the time in tsp_dSendtoJanova.</summary>
        public bool SetMatch(string spielId)
        {
            try
            {
                long id = long.Parse(spielId);
                SQLParameters par = new SQLParameters();
                par.setParameter("@ID", id);
                DataTable dt = db.getDataTable("SELECT tsp_iSpielnummer AS Spielnummer, tsp_sSpielbezeichnung AS Bezeichnung, tkl_sKlassenname AS Klasse, " +
                    "tti_sTischName AS Tisch, A1.ts_sNachname+', '+A1.ts_sVorname AS SpielerA1, A2.ts_sNachname+', '+A2.ts_sVorname AS SpielerA2, " +
                    "B1.ts_sNachname+', '+B1.ts_sVorname AS SpielerB1, B2.ts_sNachname+', '+B2.ts_sVorname AS SpielerB2 " +
                    "FROM tbl_Spiele INNER JOIN tbl_Klassen ON tsp_refKlasse = tkl_ID LEFT JOIN tbl_Spiele_Team ON tsp_refTeamSpiel = tst_ID " +
                    "LEFT JOIN tbl_Tische ON tti_ID = COALESCE(tsp_refTisch, tst_refTisch) " +
                    "LEFT JOIN tbl_Spieler A1 ON A1.ts_ID = tsp_refSpielerA_1 LEFT JOIN tbl_Spieler A2 ON A2.ts_ID = tsp_refSpielerA_2 " +
                    "LEFT JOIN tbl_Spieler B1 ON B1.ts_ID = tsp_refSpielerB_1 LEFT JOIN tbl_Spieler B2 ON B2.ts_ID = tsp_refSpielerB_2 WHERE tsp_ID = @ID", par.getParameters());
                if (dt.Rows.Count == 0)
                {
                    LastErrorMessage = "Das Spiel " + spielId + " wurde nicht gefunden.";
                    return false;
                }
                Send("PUT", "/" + id, JArray.FromObject(dt)[0]);
                par = new SQLParameters();
                par.setParameter("Jetzt", DateTime.Now);
                par.setParameter("ID", id);
                db.setSQLData("UPDATE tbl_Spiele SET tsp_dSendtoJanova = @Jetzt WHERE tsp_ID = @ID", par.getParameters());
                return true;
            }
            catch (Exception ex)
            {
                return Fail(ex);
            }
        }

        /// <summary>Finishes the match at Janova, or with cancel resets it there.</summary>
        public bool FinishMatch(string spielId, bool cancel)
        {
            try
            {
                Send("POST", "/" + long.Parse(spielId) + (cancel ? "/abbrechen" : "/beenden"), new JObject());
                return true;
            }
            catch (Exception ex)
            {
                return Fail(ex);
            }
        }

        /// <summary>
        /// Fetches the tournament's matches into MatchesDT and their live scores into tbl_SpieleLive. An automatic
        /// fetch shows no dialog, so its error goes to the log and the status bar.
        /// </summary>
        public bool GetResults(bool automatic)
        {
            try
            {
                JArray spiele = JArray.Parse(Send("GET", "", null));
                MatchesDT.Rows.Clear();
                foreach (JToken spiel in spiele)
                {
                    MatchesDT.Rows.Add((int)spiel["ID"], (string)spiel["state"], (long)spiel["CreateSecond"]);
                    if (spiel["SatzA"] == null) continue;
                    SQLParameters par = new SQLParameters();
                    par.setParameter("ID", (int)spiel["ID"]);
                    par.setParameter("SatzA", (int)spiel["SatzA"]);
                    par.setParameter("SatzB", (int)spiel["SatzB"]);
                    string spalten = "", werte = "";
                    int n = 0;
                    foreach (JToken satz in spiel["Saetze"] ?? new JArray())
                    {
                        n++;
                        spalten += ", tsl_iS" + n + "_A, tsl_iS" + n + "_B";
                        werte += ", @S" + n + "A, @S" + n + "B";
                        par.setParameter("S" + n + "A", (int)satz[0]);
                        par.setParameter("S" + n + "B", (int)satz[1]);
                    }
                    db.setSQLData("DELETE FROM tbl_SpieleLive WHERE tsl_SpielID = @ID; INSERT INTO tbl_SpieleLive (tsl_refTurnierID, tsl_SpielID, tsl_SatzA, tsl_SatzB" +
                        spalten + ") SELECT tsp_refTurnier, tsp_ID, @SatzA, @SatzB" + werte + " FROM tbl_Spiele WHERE tsp_ID = @ID", par.getParameters());
                }
                return true;
            }
            catch (Exception ex)
            {
                Fail(ex);
                if (automatic) AddMessage(LastErrorMessage, true, true);
                return false;
            }
        }

        private string Send(string method, string path, JToken body)
        {
            using (WebClient wc = new WebClient { Encoding = Encoding.UTF8 })
            {
                wc.Headers[HttpRequestHeader.Authorization] = "Bearer " + Token;
                wc.Headers[HttpRequestHeader.ContentType] = "application/json";
                string url = BaseAddress.TrimEnd('/') + "/turniere/" + Uri.EscapeDataString(TurnierUUID) + "/spiele" + path;
                return body == null ? wc.DownloadString(url) : wc.UploadString(url, method, body.ToString());
            }
        }

        /// <summary>Keeps the error text, from the service's answer {"error": ...} where there is one.</summary>
        private bool Fail(Exception ex)
        {
            string text = ex.Message;
            HttpWebResponse response = (ex as WebException)?.Response as HttpWebResponse;
            if (response != null)
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    string answer = reader.ReadToEnd();
                    text = (answer.StartsWith("{") ? (string)JObject.Parse(answer)["error"] : answer) + " (HTTP " + (int)response.StatusCode + ")";
                }
            LastErrorMessage = text;
            return false;
        }
    }
}
