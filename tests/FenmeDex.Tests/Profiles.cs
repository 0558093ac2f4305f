using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;

namespace FenmeDex.Tests
{
    /// <summary>Makes test profiles in the working directory from the shipped default profile.</summary>
    internal static class Profiles
    {
        /// <summary>
        /// profile/&lt;name&gt;/ with a reset row and one row per entry of comments (segment = syncs[i]),
        /// a solid picture per row (reset.png, 1.png, ...) and an RTF note per row; listed in Profilelist.txt.
        /// </summary>
        public static string Make(string name, string[] comments, int[] syncs)
        {
            string dir = "profile/" + name;
            Microsoft.VisualBasic.FileIO.FileSystem.CopyDirectory("profile/default", dir);
            string[] table = File.ReadAllLines(dir + "/table.csv", Encoding.UTF8);
            var lines = table.Take(2).ToList();
            for (int i = 0; i < comments.Length; i++)
            {
                string[] fields = table[1].Split(',');
                fields[0] = "\"" + comments[i] + "\"";
                fields[3] = "\"" + syncs[i] + "\"";
                lines.Add(string.Join(",", fields));
            }
            File.WriteAllLines(dir + "/table.csv", lines, Encoding.UTF8);
            for (int i = 0; i <= comments.Length; i++)
            {
                string file = i == 0 ? "reset" : i.ToString();
                using (var bitmap = new Bitmap(64, 36))
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.FromArgb(40 * i % 256, 90, 200));
                    bitmap.Save(dir + "/picture/" + file + ".png");
                }
                File.WriteAllText(dir + "/text/" + file + ".rtf", "{\\rtf1\\ansi note " + file + "\\par}");
            }
            File.AppendAllText("savedata/Profilelist.txt", name + "\r\n", Encoding.UTF8);
            return dir;
        }
    }
}
