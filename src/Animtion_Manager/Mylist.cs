/*
 * Generic list carrying a title, which ToString returns so list displays show it; unset, ToString
 * returns null.
 */
using System.Collections.Generic;

namespace Animtion_Manager
{
    public class MyList<T> : List<T>
    {
        string Title;

        public string title 
        {
            get { return Title; }
            set { Title = value; }
        }

        public override string ToString()
        {
            return Title;
        }
    }
}
