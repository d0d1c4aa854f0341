// Stand-in for Org.Mentalis.Files.IniReader, a third-party INI class that no package registry
// serves. It holds only the members that Settings calls and hands the reading and writing on to
// the ini-parser-netstandard package. A missing file or key reads as the default passed in.
using System.IO;
using IniParser;
using IniParser.Model;

namespace Org.Mentalis.Files
{
    public class IniReader
    {
        private FileIniDataParser _Parser = new FileIniDataParser();

        public IniReader(string file)
        {
            Filename = file;
        }

        public string Filename { get; set; }

        public int ReadInteger(string section, string key, int defVal)
        {
            int value;
            return int.TryParse(ReadString(section, key, null), out value) ? value : defVal;
        }

        public bool ReadBoolean(string section, string key, bool defVal)
        {
            bool value;
            return bool.TryParse(ReadString(section, key, null), out value) ? value : defVal;
        }

        public string ReadString(string section, string key, string defVal)
        {
            string value;
            if (File.Exists(Filename) && _Parser.ReadFile(Filename).TryGetKey(section + "." + key, out value))
                return value;
            return defVal;
        }

        public void Write(string section, string key, int value)
        {
            Write(section, key, value.ToString());
        }

        public void Write(string section, string key, bool value)
        {
            Write(section, key, value.ToString());
        }

        public void Write(string section, string key, string value)
        {
            IniData data = File.Exists(Filename) ? _Parser.ReadFile(Filename) : new IniData();
            data.Sections.AddSection(section);
            data[section][key] = value;
            _Parser.WriteFile(Filename, data);
        }
    }
}
