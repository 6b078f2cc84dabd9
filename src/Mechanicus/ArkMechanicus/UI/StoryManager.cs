using System;
using System.Collections;
using System.Collections.Generic;
using I2.Loc;
using Mechanicus.Data.Libraries;
using TMPro;
using UnityEngine;

namespace Mechanicus.ArkMechanicus.UI
{
    /// <summary>
    /// Shows a dialogue one message at a time, each until the player presses submit.
    /// </summary>
    public class StoryManager : MonoBehaviour
    {
        public TextMeshProUGUI txtMessage;

        public void StartStory(List<StoryLibrary.Message> messages, Action onEnd)
        {
            StartCoroutine(PlayStory(messages, onEnd));
        }

        private IEnumerator PlayStory(List<StoryLibrary.Message> messages, Action onEnd)
        {
            foreach (StoryLibrary.Message message in messages)
            {
                txtMessage.text = LocalizationManager.GetTranslation(message.speaker) + ": " + LocalizationManager.GetTranslation(message.text);
                // The press that showed this message must not also pass it.
                yield return null;
                yield return new WaitUntil(() => UnityEngine.Input.GetButtonDown("Submit"));
            }
            onEnd();
        }
    }
}
