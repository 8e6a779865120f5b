/*
 * Fills a local list inside Test1 with seven integers in descending order: 40, 35, 30, 25, 20, 10
 * and 0.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.View
{
    class Test
    {
        public void Test1()
        {
            List<int> values=new List<int>();
            values.Add(40);
            values.Add(35);
            values.Add(30);
            values.Add(25);
            values.Add(20);
            values.Add(10);
            values.Add(0);
        }
    }
}
