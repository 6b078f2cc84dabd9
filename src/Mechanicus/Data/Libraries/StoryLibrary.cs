using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.Data.Libraries
{
    /// <summary>
    /// The game's dialogues. Each message's speaker and text are language terms.
    /// </summary>
    public class StoryLibrary : ScriptableObject
    {
        public Dialog introDialogFaustiniusReditus;
        public Dialog introDialogIntroduiceCharacters;

        public class Dialog
        {
            public List<Message> messages = new List<Message>();
        }

        public class Message
        {
            public string speaker;
            public string text;
        }
    }
}
