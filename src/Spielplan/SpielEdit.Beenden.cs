/*
 * Editing a match's result in a form: it checks set-score entries as they are typed, counts player
 * and umpire calls, prints match slips, opens player details, and writes a finished match back to
 * the database. Set entries flow from the SatzBox combo boxes through SatzValChanged and
 * CheckSatzSyntax, which colour invalid input and show pictureBoxSatzError when the set count
 * disagrees with comboBox_Ergebnis. buttonSpielBeenden_Click reads those colours and that
 * indicator, so it relies on the handlers having run. A class type of "3" in KlassenDR switches
 * every update from tbl_Spiele to tbl_Spiele_Team.
 */
namespace TTTurnier.Funktion.Spielplan
{
  using System;
  using System.Drawing;
  using System.Windows.Forms;
  using TTTurnier.Global.Data;
  using TTTurnier.Funktion.Spieler;
  using System.Windows.Forms.VisualStyles;



  public partial class SpielEdit : System.Windows.Forms.Form
{
    /// <summary>
    /// Reduces an id to digits before it is concatenated into SQL text; any value that does not
    /// parse as a 64-bit integer becomes "0", so the statement then targets id 0.
    /// </summary>
    private static string SqlId(string value)
    {
      long id;
      if (Int64.TryParse(value, out id)) return id.ToString();
      return "0";
    }

    /// <summary>
    /// Counts the visible, non-empty set boxes, with entries containing "-" counted for the second
    /// side and all others for the first, and shows the error icon when comboBox_Ergebnis differs.
    /// For example "+5", "-7", "+3" give "2 : 1". The check is skipped, and the icon hidden, while
    /// SatzBox[1] is empty.
    /// </summary>
    private void CheckSatzSyntax()
    {
      bool abweichung = false;
      if (SatzBox != null && comboBox_Ergebnis.Text.Trim() != "" && SatzBox[1].Text != "")
      {
        Int32 satzAdd = 0, satzSub = 0;
        for (int i = 0; i < SatzBox.Length; i++)
        {
          if (SatzBox[i] != null && SatzBox[i].Visible && SatzBox[i].Text != "")
          {
            if (SatzBox[i].Text.Contains("-"))
              satzSub++;
            else
              satzAdd++;
          }
        }
        if (comboBox_Ergebnis.Text != satzAdd.ToString() + " : " + satzSub.ToString())
          abweichung = true;
      }
      pictureBoxSatzError.Visible = abweichung;
    }

    /// <summary>
    /// Accepts an empty entry, a bare "+" or "-", or anything Int32.TryParse takes; valid boxes
    /// turn white and others light salmon. buttonSpielBeenden_Click later treats any non-white box
    /// as invalid, so the colour carries the result.
    /// </summary>
    private void SatzValChanged(object sender, EventArgs e)
    {
      string nVal = ((ComboBox)sender).Text;
      bool gueltig = false;
      if (nVal == "") gueltig = true;
      else if (nVal == "+") gueltig = true;
      else if (nVal == "-") gueltig = true;
      else
      {
        Int32 numVal = 0;
        if (Int32.TryParse(nVal, out numVal)) gueltig = true;
      }
      if (gueltig)
        ((ComboBox)sender).BackColor = Color.White;
      else
        ((ComboBox)sender).BackColor = Color.LightSalmon;
      CheckSatzSyntax();
    }

    /// <summary>
    /// On leaving, an empty or integer entry turns white and a non-empty one without a sign gets
    /// "+" prepended, so "7" becomes "+7" while "-7" stays unchanged.
    /// </summary>
    private void comboBox_Ergebnis_Leave(object sender, EventArgs e)
    {
      string nVal = ((ComboBox)sender).Text;
      Int32 numVal = 0;
      if (nVal == "" || Int32.TryParse(nVal, out numVal))
      {
        ((ComboBox)sender).BackColor = Color.White;
        if (nVal != "" &&
            !((ComboBox)sender).Text.Contains("-") &&
            !((ComboBox)sender).Text.Contains("+"))
          ((ComboBox)sender).Text = "+" + ((ComboBox)sender).Text;
      }
      else
        ((ComboBox)sender).BackColor = Color.LightSalmon;
    }
    /// <summary>
    /// Each call button raises its counter by one in both the loaded row and the database. An empty
    /// counter is read as 1, so the first click stores 2, and "3" becomes 4.
    /// </summary>
    private void button_AufrufSpl1_Click(object sender, EventArgs e)
    {
      string valStr = SpielDT.Rows[0][PreFix + "_iAufrufe_Spieler1"].ToString();
      if (valStr == "") valStr = "1";
      SpielDT.Rows[0][PreFix + "_iAufrufe_Spieler1"] = (Int32.Parse(valStr) + 1);
      string tabellenZusatz = "";
      if (KlassenDR["tkl_refKlassentyp"].ToString() == "3") tabellenZusatz = "_Team";
      db.setSQLData("Update tbl_Spiele" + tabellenZusatz + " set "
                             + PreFix + "_iAufrufe_Spieler1=" + (Int32.Parse(valStr) + 1).ToString()
                             + " where " + PreFix + "_ID=" + SqlId(SpielID));
      Update_AufrufPanel();
    }

    private void button_AufrufSpl2_Click(object sender, EventArgs e)
    {
      string valStr = SpielDT.Rows[0][PreFix + "_iAufrufe_Spieler2"].ToString();
      if (valStr == "") valStr = "1";
      SpielDT.Rows[0][PreFix + "_iAufrufe_Spieler2"] = (Int32.Parse(valStr) + 1);
      string tabellenZusatz = "";
      if (KlassenDR["tkl_refKlassentyp"].ToString() == "3") tabellenZusatz = "_Team";
      db.setSQLData("Update tbl_Spiele" + tabellenZusatz + " set "
                              + PreFix + "_iAufrufe_Spieler2=" + (Int32.Parse(valStr) + 1).ToString()
                              + " where " + PreFix + "_ID=" + SqlId(SpielID));
      Update_AufrufPanel();
    }

    private void button_AufrufSR_Click(object sender, EventArgs e)
    {
      string valStr = SpielDT.Rows[0][PreFix + "_iAufrufe_Schiri"].ToString();
      if (valStr == "") valStr = "1";
      SpielDT.Rows[0][PreFix + "_iAufrufe_Schiri"] = (Int32.Parse(valStr) + 1);
      string tabellenZusatz = "";
      if (KlassenDR["tkl_refKlassentyp"].ToString() == "3") tabellenZusatz = "_Team";
      db.setSQLData("Update tbl_Spiele" + tabellenZusatz + " set "
                              + PreFix + "_iAufrufe_Schiri=" + (Int32.Parse(valStr) + 1).ToString()
                              + " where " + PreFix + "_ID=" + SqlId(SpielID));
      Update_AufrufPanel();
    }

    /// <summary>
    /// Applies the suggested table stored in TischVorschlagVal to the table combo and hides the
    /// suggestion.
    /// </summary>
    private void TischVorschlag_Click(object sender, EventArgs e)
    {
      CopyMainForm.SetMenuBar(0, "Tischvorschlag auswählen ... ");
      Combo_Tisch.SelectedValue = TischVorschlagVal;
      CopyMainForm.SetMenuBar(100, "Tischvorschlag auswählen ... fertig");
      TischVorschlag.Visible = false;
    }

    /// <summary>
    /// Stops before writing anything if no result is chosen.
    /// </summary>
    private void buttonSpielBeenden_Click(object sender, EventArgs e)
    {
      if (comboBox_Ergebnis.Text == "")
      {
        MessageBox.Show("Bitte wählen sie ein Ergebnis für das Spiel aus", "Ergebnis auswählen", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }
      // The result text is expected as "a : b"; stand[0] and stand[1] are trimmed before parsing.
      string[] stand = comboBox_Ergebnis.Text.Split(':');
      if (KlassenDR["tkl_refKlassentyp"].ToString() != "3")
      {
        int satzSum = 0;
        // Index 0 of SatzBox is skipped here and when the set columns are written.
        for (int i = 1; i <= SatzBox.Length - 1; i++)
        {
          if (SatzBox[i].BackColor != Color.White)
          {
            MessageBox.Show("Sie haben ein ungültiges Satzergebnis eingetragen", "Satzergebnisse", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
          }
          if (SatzBox[i].Text != "")
          {
            satzSum++;
          }
        }
        // If any set is entered, the number of filled sets must equal the total of the result, so
        // "3 : 1" needs exactly four set entries.
        if (satzSum != 0 && satzSum != (Int32.Parse(stand[0].Trim()) + Int32.Parse(stand[1].Trim())))
        {
          MessageBox.Show("Die Eingabe der Satzergebnisse ist unvollständig", "Satzergebnisse", MessageBoxButtons.OK, MessageBoxIcon.Warning);
          return;
        }
      }
      // A mismatch shown by CheckSatzSyntax is only a warning here; answering Yes continues.
      if (pictureBoxSatzError.Visible)
      {
        if (MessageBox.Show("Die einzelnen Satzergebnisse stimmen nicht mit dem Endergebnis überein. Wollen sie die das Spiel trotzdem beenden?", "Fehler bei Satzergebnissen", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
        { return; }
      }

      CopyMainForm.SetMenuBar(0, "Spiel beendet ... ");

      // Status 3 is written together with end time, walkover and taken-over flags; the team table
      // stores games and sets instead of set counts.
      Global.Data.SQLParameters sqlParam = new Global.Data.SQLParameters();
      string sqlDef = "Update tbl_Spiele set "
                      + PreFix + "_dSpielende=@tsp_dSpielende, "
                      + PreFix + "_bKampflos=@tsp_bKampflos, "
                      + PreFix + "_bUbernommen=@tsp_bUbernommen, "
                      + PreFix + "_iStatus=3, "
                      + PreFix + "_iSatzA=@tsp_iSatzA, "
                      + PreFix + "_iSatzB=@tsp_iSatzB ";
      if (KlassenDR["tkl_refKlassentyp"].ToString() == "3")
        sqlDef = "Update tbl_Spiele_Team set "
                + PreFix + "_dSpielende=@tsp_dSpielende, "
                + PreFix + "_bKampflos=@tsp_bKampflos, "
                + PreFix + "_bUbernommen=@tsp_bUbernommen, "
                + PreFix + "_iStatus=3, "
                + PreFix + "_iSpieleA=@tst_iSpieleA, "
                + PreFix + "_iSpieleB=@tst_iSpieleB, "
                + PreFix + "_iSaetzeA=@tst_iSaetzeA, "
                + PreFix + "_iSaetzeB=@tst_iSaetzeB ";

      // A server database gets the DateTime itself; otherwise the value is sent as text in the "g"
      // format of the current culture.
      if (db.DB_UseServer) sqlParam.setParameter("tsp_dSpielende", dateTime_Ende.Value);
      else sqlParam.setParameter("tsp_dSpielende", string.Format("{0:g}", dateTime_Ende.Value));

      if (checkBox_KL.Checked) sqlParam.setParameter("tsp_bKampflos", 1);
      else sqlParam.setParameter("tsp_bKampflos", 0);

      if (checkBox_Ubernommen.Checked) sqlParam.setParameter("tsp_bUbernommen", 1);
      else sqlParam.setParameter("tsp_bUbernommen", 0);

      if (KlassenDR["tkl_refKlassentyp"].ToString() == "3")
      {
        sqlParam.setParameter("tst_iSpieleA", stand[0].Trim());
        sqlParam.setParameter("tst_iSpieleB", stand[1].Trim());
        Int32 satAdd = 0, satSub = 0;
        // Team set totals add up every non-empty "a : b" entry in Team_SatzGes from index 1, so "3
        // : 1" and "2 : 3" store 5 and 4.
        if (Team_SatzGes != null)
          for (int i = 1; i < Team_SatzGes.Length; i++)
            if (Team_SatzGes[i] != null && Team_SatzGes[i].Text != "")
            {
              string[] teile = Team_SatzGes[i].Text.Split(':');
              satAdd += Int32.Parse(teile[0].Trim());
              satSub += Int32.Parse(teile[1].Trim());
            }
        sqlParam.setParameter("tst_iSaetzeA", satAdd);
        sqlParam.setParameter("tst_iSaetzeB", satSub);
      }
      else
      {
        sqlParam.setParameter("tsp_iSatzA", stand[0].Trim());
        sqlParam.setParameter("tsp_iSatzB", stand[1].Trim());
        // Set columns are named with the literal "tsp_" rather than PreFix, and empty boxes store
        // DBNull.
        for (int i = 1; i <= SatzBox.Length - 1; i++)
        {
          string nVal = SatzBox[i].Text;
          sqlDef = sqlDef + ", tsp_iSatz" + i.ToString() + "=@tsp_iSatz" + i.ToString() + " ";
          if (nVal != "")
          {
            // Each set value is moved one step away from zero, keeping its sign: "+5" is stored as
            // 6, "-7" as -8, and "+0" and "-0" become 1 and -1.
            if (nVal.Contains("-"))
              nVal = (Int32.Parse(nVal) - 1).ToString();
            else
              nVal = (Int32.Parse(nVal) + 1).ToString();
            sqlParam.setParameter("tsp_iSatz" + i.ToString(), nVal);
          }
          else sqlParam.setParameter("tsp_iSatz" + i.ToString(), DBNull.Value);
        }
      }
      sqlDef = sqlDef + " where " + PreFix + "_ID=" + SqlId(SpielID);
      db.setSQLData(sqlDef, sqlParam.getParameters());

      // Start time, table and umpire are written only when the row loaded before this method has
      // no start time; an existing start is left alone.
      if (SpielDT.Rows[0][PreFix + "_dSpielStart"].ToString() == "")
      {
        sqlParam = new Global.Data.SQLParameters();
        if (db.DB_UseServer)
          sqlParam.setParameter("tsp_dSpielStart", dateTime_Start.Value);
        else
          sqlParam.setParameter("tsp_dSpielStart", string.Format("{0:g}", dateTime_Start.Value));
        // With no table selected, 0 (no table) is stored, as for index 0.
        sqlParam.setParameter("tsp_refTisch", (Combo_Tisch.SelectedValue ?? 0).ToString());
        sqlParam.setParameter("tsp_sSchiedsrichter", Combo_SR.Text);
        sqlDef = "Update tbl_Spiele set "
                         + PreFix + "_dSpielStart=@tsp_dSpielStart, "
                         + PreFix + "_refTisch=@tsp_refTisch, "
                         + PreFix + "_sSchiedsrichter=@tsp_sSchiedsrichter where " + PreFix + "_ID=" + SqlId(SpielID);
        if (KlassenDR["tkl_refKlassentyp"].ToString() == "3")
          sqlDef = "Update tbl_Spiele_Team set "
                   + PreFix + "_dSpielStart=@tsp_dSpielStart, "
                   + PreFix + "_refTisch=@tsp_refTisch, "
                   + PreFix + "_sSchiedsrichter=@tsp_sSchiedsrichter where " + PreFix + "_ID=" + SqlId(SpielID);
        db.setSQLData(sqlDef, sqlParam.getParameters());
      }
      // LoadSpielDaten runs before FinalizeMatch.AfterMatch, which is handed SpielDT.Rows[0] as it
      // stands after that call.
      LoadSpielDaten();

      // The external finish call is made only when both the token and the tournament id are
      // non-empty.
      if (CopyMainForm.Janova_Instance.Token != "" && CopyMainForm.Janova_Instance.TurnierUUID != "")
        Janova_FinishMatch(false, label_Spiel.Text, false);

      CopyMainForm.SetMenuBar(100, "Spiel beendet ... fertig");
      // The form is hidden before the follow-up work, then closed with HasChanges set.
      Visible = false;
      FinalizeMatch.AfterMatch(CopyMainForm, KlassenDR, SpielDT.Rows[0], PreFix, TurnierID);
      HasChanges = true; Close();
    }

    /// <summary>
    /// Prints a slip for this match from the values shown in the form; it differs from
    /// button2_Click only in the flag passed to CreateNow. A table name is passed only for an index
    /// above 0. On the plan tab the time is the planned date in brackets, or empty when planning is
    /// unchecked.
    /// </summary>
    private void button15_Click(object sender, EventArgs e)
    {
      PrintSpiele iPrint = new PrintSpiele(CopyMainForm, Int32.Parse(TurnierID), Int32.Parse(KlassenID), DruckTypen.Zettel, BereichTypen.Spiel, Int32.Parse(SpielID));
      string ti = ""; if (Combo_Tisch.SelectedIndex > 0) ti = Combo_Tisch.Text;
      string Startzeit = dateTime_Start.Value.ToShortTimeString();
      if (tabControl1.SelectedTab == Tab_Plan)
      {
        Startzeit = "";
        if (checkBox_Plan.Checked) Startzeit = "[" + dateTim_DatumPlan.Value.ToString() + "]";
      }
      iPrint.set_OnFly(ti, Combo_SR.Text, Startzeit);
      iPrint.CreateNow(true);
    }

    private void button2_Click(object sender, EventArgs e)
    {
      PrintSpiele iPrint = new PrintSpiele(CopyMainForm, Int32.Parse(TurnierID), Int32.Parse(KlassenID), DruckTypen.Zettel, BereichTypen.Spiel, Int32.Parse(SpielID));
      string ti = ""; if (Combo_Tisch.SelectedIndex > 0) ti = Combo_Tisch.Text;
      string Startzeit = dateTime_Start.Value.ToShortTimeString();
      if (tabControl1.SelectedTab == Tab_Plan)
      {
        Startzeit = "";
        if (checkBox_Plan.Checked) Startzeit = "[" + dateTim_DatumPlan.Value.ToString() + "]";
      }
      iPrint.set_OnFly(ti, Combo_SR.Text, Startzeit);
      iPrint.CreateNow(false);
    }


    /// <summary>
    /// The label Tag holds one player id or two ids joined by "_". A pair fills the two menu items
    /// with those players' names and ids and opens the menu at the cursor. A single id opens the
    /// player dialog unless it reports an error, and an empty Tag does nothing.
    /// </summary>
    private void label_SplA_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      string splId = ((Label)sender).Tag.ToString();
      if (splId == "") return;
      if (splId.Contains("_"))
      {
        string[] splIds = splId.Split('_');
        StripMenuItem1.Tag = splIds[0];
        StripMenuItem1.Text = db.getDataScalar(@"SELECT ts_sVorname + ' ' + ts_sNachname AS Nam FROM tbl_Spieler WHERE (ts_ID = " + SqlId(splIds[0]) + ")");
        StripMenuItem2.Tag = splIds[1];
        StripMenuItem2.Text = db.getDataScalar(@"SELECT ts_sVorname + ' ' + ts_sNachname AS Nam FROM tbl_Spieler WHERE (ts_ID = " + SqlId(splIds[1]) + ")");
        SpielerStrip.Show(Cursor.Position.X, Cursor.Position.Y);
        return;
      }
      SpielerInfo spl = new SpielerInfo(CopyMainForm, Int32.Parse(TurnierID), Int32.Parse(splId), KlassenID);
      if (!spl.Error) spl.ShowDialog();
    }

    /// <summary>
    /// Same handling as label_SplA_LinkClicked, for the second side.
    /// </summary>
    private void label_SplB_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      string splId = ((Label)sender).Tag.ToString();
      if (splId == "") return;
      if (splId.Contains("_"))
      {
        string[] splIds = splId.Split('_');
        StripMenuItem1.Tag = splIds[0];
        StripMenuItem1.Text = db.getDataScalar(@"SELECT ts_sVorname + ' ' + ts_sNachname AS Nam FROM tbl_Spieler WHERE (ts_ID = " + SqlId(splIds[0]) + ")");
        StripMenuItem2.Tag = splIds[1];
        StripMenuItem2.Text = db.getDataScalar(@"SELECT ts_sVorname + ' ' + ts_sNachname AS Nam FROM tbl_Spieler WHERE (ts_ID = " + SqlId(splIds[1]) + ")");
        SpielerStrip.Show(Cursor.Position.X, Cursor.Position.Y);
        return;
      }
      SpielerInfo spl = new SpielerInfo(CopyMainForm, Int32.Parse(TurnierID), Int32.Parse(splId), KlassenID);
      if (!spl.Error) spl.ShowDialog();
    }

    /// <summary>
    /// Opens the player dialog for the id placed in this item's Tag by the label handlers.
    /// </summary>
    private void StripMenuItem1_Click(object sender, EventArgs e)
    {
      SpielerInfo spl = new SpielerInfo(CopyMainForm, Int32.Parse(TurnierID), Int32.Parse(((ToolStripMenuItem)sender).Tag.ToString()), KlassenID);
      if (!spl.Error) spl.ShowDialog();
    }

    private void StripMenuItem2_Click(object sender, EventArgs e)
    {
      SpielerInfo spl = new SpielerInfo(CopyMainForm, Int32.Parse(TurnierID), Int32.Parse(((ToolStripMenuItem)sender).Tag.ToString()), KlassenID);
      if (!spl.Error) spl.ShowDialog();
    }
  }
}
