// Stand-in for TextMesh Pro (TMPro): a text graphic that prints the text it shows, when it is
// enabled and when its text changes while it is enabled, so that a run can be read.
using System;
using UnityEngine.UI;

namespace TMPro
{
    public class TextMeshProUGUI : Graphic
    {
        private string shown;
        public int maxVisibleCharacters = 99999;

        public string text
        {
            get { return shown; }
            set
            {
                shown = value;
                if (gameObject != null && gameObject.activeSelf)
                    Print();
            }
        }

        void OnEnable()
        {
            Print();
        }

        private void Print()
        {
            if (string.IsNullOrEmpty(shown) == false)
                Console.WriteLine("[text] " + shown);
        }
    }
}
