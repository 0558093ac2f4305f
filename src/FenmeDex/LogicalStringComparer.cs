using System.Collections.Generic;

namespace FenmeDex
{
    /// <summary>
    /// 文字列中の数字を数値として比較する (1, 2, 10 の順)
    /// </summary>
    public class LogicalStringComparer : IComparer<string>
    {
        public int Compare(string x, string y)
        {
            if (x == null || y == null)
            {
                return string.CompareOrdinal(x, y);
            }
            int i = 0, j = 0;
            while (i < x.Length && j < y.Length)
            {
                if (char.IsDigit(x[i]) && char.IsDigit(y[j]))
                {
                    int si = i, sj = j;
                    while (si < x.Length && x[si] == '0') si++;
                    while (sj < y.Length && y[sj] == '0') sj++;
                    int ei = si, ej = sj;
                    while (ei < x.Length && char.IsDigit(x[ei])) ei++;
                    while (ej < y.Length && char.IsDigit(y[ej])) ej++;
                    int lenDiff = (ei - si) - (ej - sj);
                    if (lenDiff != 0)
                    {
                        return lenDiff;
                    }
                    int cmp = string.CompareOrdinal(x.Substring(si, ei - si), y.Substring(sj, ej - sj));
                    if (cmp != 0)
                    {
                        return cmp;
                    }
                    i = ei;
                    j = ej;
                }
                else
                {
                    int cmp = char.ToUpperInvariant(x[i]).CompareTo(char.ToUpperInvariant(y[j]));
                    if (cmp != 0)
                    {
                        return cmp;
                    }
                    i++;
                    j++;
                }
            }
            return (x.Length - i) - (y.Length - j);
        }
    }
}
