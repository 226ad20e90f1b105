using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Language
{
    /// <summary>
    /// Txt语言辅导助手
    /// </summary>
    public class TxtLanguageHelper
    {
        /// <summary>
        /// 读取Txt文件中的所有数据
        /// </summary>
        /// <param name="fileFullPath"></param>
        /// <returns></returns>
        public static List<string[]> ReadAll(string fileFullPath)
        {
            if (!File.Exists(fileFullPath))
            {
                return new List<string[]>();
            }

            //读取所有行
            string[] lines = File.ReadAllLines(fileFullPath);

            //如果为空
            if (null == lines || lines.Length == 0)
            {
                return new List<string[]>();
            }

            List<string[]> dataList = new List<string[]>();

            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i];

                //分割
                string[] result = line.Split('|');

                dataList.Add(result);
            }

            return dataList;
        }

        /// <summary>
        /// 写入数据
        /// </summary>
        /// <param name="fileFullPath"></param>
        /// <param name="data">行列的数据</param>
        public static void WriteAll(string fileFullPath, List<string[]> data)
        {
            // Null data writes nothing and leaves any existing file untouched; an empty list empties it.
            if (data == null)
            {
                return;
            }

            //所有行的数据
            List<string> allLines = new List<string>();

            foreach (string[] lineArray in data)
            {
                //将数组拼接成直接，使用 | 进行拼接
                string lineContent = string.Join("|", lineArray);

                allLines.Add(lineContent);
            }

            // WriteAllLines overwrites the file and writes UTF-8 without a BOM.
            File.WriteAllLines(fileFullPath, allLines.ToArray());
        }
    }

}
