/*
 * Holds a name, a description and a list of ModbusF06Message commands; ToString returns the name,
 * so list controls display it.
 */
using System.Collections.Generic;

namespace QualeRo.Menu
{
    class CommandTeam
    {
        public string name;
        public string desc { get; set; }
        public List<ModbusF06Message> cmdList = new List<ModbusF06Message>();
        public override string ToString()
        {
            return name;
        }
    }
}
