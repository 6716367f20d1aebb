/*
 * Collects file names with their creation times and returns them in descending name order,
 * optionally filtered by a substring. Add fills the list and Clear empties it. Sort reorders the
 * stored list in place before filtering, so that order persists for later calls.
 */
using System;
using System.Collections.Generic;

namespace TechnicalAnalysis
{
    public class StockFileList
    {

        public class StockFileItem
        {
            public string fileName;
            public DateTime dtCreated;
        }
        private List<StockFileItem> lstFiles = new List<StockFileItem>();

        public static void StockFileList_Debug()
        {
        }
        public void Clear()
        {
            lstFiles.Clear();
        }
        public void Add(string relativeFolder, string fName)
        {
            StockFileItem item = new StockFileItem();
            item.fileName = fName;
            // The path is the folder, a backslash and the name. Sort reads only fileName.
            item.dtCreated = System.IO.File.GetCreationTime(relativeFolder + @"\" + fName);
            lstFiles.Add(item);
        }

        // ファイル抽出
        public string[] Sort(string subStr)
        {
            // ソート
            lstFiles.Sort((StockFileItem a, StockFileItem b) =>
            {
                // Swapped arguments give descending string order, not numeric: "A_2" comes before
                // "A_10" because '2' sorts after '1'.
                return b.fileName.CompareTo(a.fileName);
            });

            List<string> strList = new List<string>();
            // An empty subStr keeps every name, and a null subStr throws on Length.
            foreach (StockFileItem item in lstFiles)
            {
                // 該当文字列を指定されてたら、該当文字列を含むやつだけ、そうでなければ全部

                if (0 < subStr.Length)
                {
                    if (item.fileName.Contains(subStr))
                    {
                        strList.Add(item.fileName);
                    }
                }
                else
                {
                    strList.Add(item.fileName);
                }


            }
            return strList.ToArray();
        }

    }
}
