// Stand-in for the Janova scoreboard service (the real one cannot be had here). It keeps the matches
// the program sends, their state and the scores that scoreboards post, and answers from those.
//   GET  /turniere/{uuid}/spiele                  all matches: [{ID, state, CreateSecond, Daten, SatzA, SatzB, Saetze}]
//   PUT  /turniere/{uuid}/spiele/{id}             match data (players, class, table, number); state "ready"
//   POST /turniere/{uuid}/spiele/{id}/beenden     state "finished"
//   POST /turniere/{uuid}/spiele/{id}/abbrechen   state "canceled"
//   POST /turniere/{uuid}/spiele/{id}/spielstand  from a scoreboard: {"SatzA":1,"SatzB":0,"Saetze":[[11,7],[5,3]]}
// Every call needs "Authorization: Bearer <token>"; errors answer {"error": text} with 400/401/404.
// Start: mono JanovaService.exe [port, 8790] [token, janova-test]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;

namespace JanovaService
{
    public static class Program
    {
        private static readonly Dictionary<string, JObject> Spiele = new Dictionary<string, JObject>();

        public static void Main(string[] args)
        {
            string token = args.Length > 1 ? args[1] : "janova-test";
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + (args.Length > 0 ? args[0] : "8790") + "/");
            listener.Start();
            Console.WriteLine("Janova-Stand-in auf " + listener.Prefixes.First());
            while (true)
            {
                try { Handle(listener.GetContext(), token); }
                catch (Exception ex) { Console.WriteLine(ex.Message); }
            }
        }

        private static void Handle(HttpListenerContext ctx, string token)
        {
            int status = 200;
            JToken answer;
            try
            {
                answer = Answer(ctx.Request, token);
            }
            catch (Exception ex)
            {
                status = ex is UnauthorizedAccessException ? 401 : ex is KeyNotFoundException ? 404 : 400;
                answer = new JObject { ["error"] = ex.Message };
            }
            byte[] bytes = Encoding.UTF8.GetBytes(answer.ToString());
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = "application/json; charset=utf-8";
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }

        private static JToken Answer(HttpListenerRequest req, string token)
        {
            if (req.Headers["Authorization"] != "Bearer " + token)
                throw new UnauthorizedAccessException("Ungültiger Token");
            string[] teile = req.Url.AbsolutePath.Trim('/').Split('/');
            if (teile.Length < 3 || teile[0] != "turniere" || teile[2] != "spiele")
                throw new KeyNotFoundException("Unbekannte Adresse " + req.Url.AbsolutePath);
            string body = new StreamReader(req.InputStream, Encoding.UTF8).ReadToEnd();
            if (teile.Length == 3 && req.HttpMethod == "GET")
                return new JArray(Spiele.Where(s => s.Key.StartsWith(teile[1] + "/")).Select(s => s.Value));
            string key = teile[1] + "/" + teile[3];
            if (teile.Length == 4 && req.HttpMethod == "PUT")
            {
                Spiele[key] = new JObject
                {
                    ["ID"] = teile[3], ["state"] = "ready",
                    ["CreateSecond"] = DateTimeOffset.UtcNow.ToUnixTimeSeconds(), ["Daten"] = JObject.Parse(body),
                };
                return Spiele[key];
            }
            if (!Spiele.ContainsKey(key))
                throw new KeyNotFoundException("Unbekanntes Spiel " + teile[3]);
            JObject spiel = Spiele[key];
            string aktion = teile.Length == 5 && req.HttpMethod == "POST" ? teile[4] : "";
            if (aktion == "beenden") spiel["state"] = "finished";
            else if (aktion == "abbrechen") spiel["state"] = "canceled";
            else if (aktion == "spielstand")
            {
                JObject stand = JObject.Parse(body);
                foreach (string name in new[] { "SatzA", "SatzB", "Saetze" }) spiel[name] = stand[name];
            }
            else throw new KeyNotFoundException("Unbekannte Adresse " + req.Url.AbsolutePath);
            return spiel;
        }
    }
}
