/*
 * Makes names from three fixed strings: a random surname, then one given-name character from the
 * male or female string, and with even odds a second one. GetNames keeps drawing until it has
 * count distinct names, using the HashSet to reject repeats and the list to keep draw order.
 */
using System;
using System.Collections.Generic;

namespace NameGenerator
{
    /// <summary>
    /// 随机生成中文名字：一个姓加一到两个名字
    /// </summary>
    public static class NameHelper
    {
        private static readonly string Surnames = "李王张刘陈杨赵黄周吴徐孙胡朱高林何郭马罗梁宋郑谢韩唐冯于董萧";
        private static readonly string MaleChars = "伟强磊军勇杰涛斌超明刚平辉鹏华飞鑫波宇浩凯健俊帆帅旭宁龙林";
        private static readonly string FemaleChars = "芳娜敏静丽艳娟霞秀玲桂燕红梅琳雪婷慧莉萍颖琴晶妍倩洁婉月兰";
        private static readonly Random random = new Random();

        /// <summary>
        /// 取count个不重复的名字
        /// </summary>
        public static List<string> GetNames(bool isMale, int count)
        {
            string chars = isMale ? MaleChars : FemaleChars;
            HashSet<string> names = new HashSet<string>();
            List<string> nameList = new List<string>();
            // With S surnames and C characters only S·C + S·C² names exist, so a count above that
            // loops forever; a count of 0 or less returns an empty list.
            while (nameList.Count < count)
            {
                // ToString on the surname makes + join text; char + char would add the two
                // character codes as ints.
                string name = Surnames[random.Next(Surnames.Length)].ToString() + chars[random.Next(chars.Length)];
                if (random.Next(2) == 1)
                {
                    name += chars[random.Next(chars.Length)];
                }
                if (names.Add(name))
                {
                    nameList.Add(name);
                }
            }
            return nameList;
        }
    }
}
