using System;
using System.IO;
using Mechanicus.Saves;
using UnityEngine;
using Xunit;
using ZenveVik.GameSystems.Contexts;

// The engine stand-in's state is shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Each test starts with a fresh save folder and leaves an empty scene and context stack.
    /// </summary>
    public abstract class SceneTest : IDisposable
    {
        protected readonly string dataPath = Directory.CreateTempSubdirectory().FullName;

        protected SceneTest()
        {
            Application.persistentDataPath = dataPath;
            SaveManager.RefreshSaveStates();
        }

        public void Dispose()
        {
            while (GameContextSystem.GetCurrent() != null)
                GameContextSystem.RemoveLayer();
            EngineHost.Reset();
            Directory.Delete(dataPath, true);
        }

        protected static GameObject Hidden(string name)
        {
            GameObject gameObject = new GameObject(name);
            gameObject.SetActive(false);
            return gameObject;
        }

        /// <summary>
        /// What the action prints.
        /// </summary>
        protected static string Output(Action action)
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString();
        }
    }
}
