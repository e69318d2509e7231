/*
 * Holds one record of an item code, a name, a stored count and an output count, and can flatten it
 * into a string array.
 */
using System;

namespace Entity
{
    public class ATP
    {
        private String item;
        private String name;
        private int storeCount;
        private int outPut;

        public string Item { get => item; set => item = value; }
        public string Name { get => name; set => name = value; }
        public int StoreCount { get => storeCount; set => storeCount = value; }
        public int OutPut { get => outPut; set => outPut = value; }

        public ATP(String item,String name,int storeCount,int outPut)
        {
            this.Item = item;
            this.Name = name;
            this.StoreCount = storeCount;
            this.OutPut = outPut;
        }

        /// <summary>
        /// Returns a new four-slot array ordered item, name, stored count, output count; the counts
        /// become text through ToString, so a StoreCount of 12 gives "12".
        /// </summary>
        public String[] GetContent()
        {
            String[] value =new String[4];
            value[0]=this.Item;
            value[1]=this.Name;
            value[2]=StoreCount.ToString();
            value[3]=OutPut.ToString();
            return value;
        }
    }
}
