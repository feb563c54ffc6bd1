using System.Collections.Generic;
using System.Linq;
using Npgsql;
using NpgsqlTypes;

namespace TTTurnier.Global.Data
{
    /// <summary>
    /// Named values for one or more statements. Names may be given with or without '@';
    /// each getParameters call yields fresh parameter objects, so one list can serve many
    /// statements. Text and integers go to the server untyped, so text also fills number columns
    /// and 0/1 fill boolean ones.
    /// </summary>
    public class SQLParameters
    {
        private readonly List<KeyValuePair<string, object>> values = new List<KeyValuePair<string, object>>();

        public void setParameter(string name, object value)
        {
            values.Add(new KeyValuePair<string, object>(name.TrimStart('@'), value));
        }

        public NpgsqlParameter[] getParameters()
        {
            return values.Select(v => v.Value is string || v.Value is int
                ? new NpgsqlParameter(v.Key, NpgsqlDbType.Unknown) { Value = v.Value.ToString() }
                : new NpgsqlParameter(v.Key, v.Value)).ToArray();
        }
    }
}
