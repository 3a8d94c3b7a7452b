/*
 * Extends StreamWriter with an indentation depth. Push and Pop change it, never going below zero,
 * and WriteTabbedLine prefixes one tab per level. Inherited Write and WriteLine calls ignore the
 * depth.
 */
using System.IO;

namespace Matchmaking
{
    public class MyStreamWriter : StreamWriter
    {
        private int numberTabs = 0;

        public MyStreamWriter(Stream s)
            : base(s)
        {
            
        }

        public void Push()
        {
           numberTabs++;
        }
        public void Pop()
        {
            if (numberTabs > 0)
            {
                numberTabs--;
            }
        }

        public void WriteTabs()
        {
            for (int i = 0; i < numberTabs; i++)
            {
                // tab char
                Write('\t');
            }
        }

        public void WriteTabbedLine(string str)
        {
            WriteTabs();
            this.WriteLine(str);
        }
    }
}
