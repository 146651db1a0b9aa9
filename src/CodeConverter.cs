/*
 * Loads Shift_JIS comma-separated lines into a nested lookup from code to value to column strings,
 * held in one shared instance returned by GetInstance. Read must run before Convert, which indexes
 * that lookup and falls back to a default. Dump prints every entry to the console.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;

class CodeConverter
{
    /// <summary>
    /// Keyed by the first field, then the second; each array holds the remaining fields of one
    /// line.
    /// </summary>
    private Dictionary<string, Dictionary<string, string[]>> m_CodeDic = new Dictionary<string, Dictionary<string, string[] > >();
    private Dictionary<string, string[]> m_ColumnDic = new Dictionary<string, string[]>();

    public static CodeConverter GetInstance()
    {
        return m_Instance;
    }

    public void Read(string filePath)
    {
        Encoding encoding = Encoding.GetEncoding("shift_jis");
        using (StreamReader reader = new StreamReader(filePath, encoding))
        {
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                // The first two fields must be non-empty and comma-free, so lines with fewer than
                // two commas are skipped silently. For example, "A,1,x,y" gives code A, value 1
                // and columns [x, y].
                Match match = Regex.Match(line, @"^([^,]+),([^,]+),(.*)$");

                if (match.Success)
                {
                    string code = match.Groups[1].Value;
                    string value = match.Groups[2].Value;
                    string[] columns = match.Groups[3].Value.Split(new char[] { ',' });

                    if (false == m_CodeDic.ContainsKey(code))
                    {
                        Dictionary<string, string[]> codeValueDic = new Dictionary<string, string[]>();
                        codeValueDic.Add(value, columns);
                        m_CodeDic.Add(code, codeValueDic);
                    }
                    else if (false == m_CodeDic[code].ContainsKey(value))
                    {
                        m_CodeDic[code].Add(value, columns);
                    }
                    else
                    {
                        // A repeated value under one code stops reading, and lines already read
                        // stay loaded.
                        throw new InvalidDataException("同一コード内に重複した値が存在");
                    }
                }
            }
        }
    }

    public string Convert(string code, string value, int column, string defaultValue = "")
    {
        try
        {
            // A missing code or value, or a column past the array end, throws here and yields
            // defaultValue.
            return m_CodeDic[code][value][column];
        }
        catch (Exception)
        {
        }

        return defaultValue;
    }

    public void Dump()
    {
        foreach (string code in m_CodeDic.Keys)
        {
            foreach (string value in m_CodeDic[code].Keys)
            {
                Console.Write(code + "," + value + ",");

                foreach (string column in m_CodeDic[code][value])
                {
                    Console.Write(column + ",");
                }

                Console.WriteLine();
            }
        }
    }

    /// <summary>
    /// Later Read calls add to this same instance's lookup.
    /// </summary>
    private static CodeConverter m_Instance = new CodeConverter();
}
