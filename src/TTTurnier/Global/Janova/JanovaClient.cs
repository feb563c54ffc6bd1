using System;
using System.Data;

namespace TTTurnier.Global.Janova
{
    // SKELETON (owner: Janova, issue 4) - fill in.
    public class JanovaClient
    {
        public string Token = "";
        public string TurnierUUID = "";
        public int ToJanova;
        public int FromJanova;
        public string LastErrorMessage = "";
        public DateTime LastTick = DateTime.Now;
        public DataTable MatchesDT = new DataTable();

        public void AddMessage(string text, bool isError, bool notify)
        {
        }

        public bool SetMatch(string spielId)
        {
            return false;
        }

        public bool FinishMatch(string spielId, bool cancel)
        {
            return false;
        }

        public bool AutoGetResult(bool automatic)
        {
            return false;
        }
    }
}
