using DG.Tweening;
using FMOD.Studio;
using FMODUnity;

namespace ZenveVik.Utils.Fmod
{
    /// <summary>
    /// One sound event that starts with a rising volume and stops after fading out.
    /// </summary>
    public class FmodEventInstance
    {
        public EventInstance eventInstance;
        private float volume;

        public FmodEventInstance(string path)
        {
            eventInstance = RuntimeManager.CreateInstance(path);
        }

        /// <summary>
        /// Starts the event, its volume rising from silence over fadeIn seconds.
        /// </summary>
        public void Start(float fadeIn)
        {
            SetVolume(fadeIn > 0 ? 0 : 1);
            eventInstance.start();
            if (fadeIn > 0)
                DOTween.To(() => volume, SetVolume, 1, fadeIn);
        }

        /// <summary>
        /// Fades the volume out over fadeOut seconds, then stops the event.
        /// </summary>
        public void Stop(float fadeOut)
        {
            if (fadeOut <= 0)
            {
                eventInstance.stop();
                return;
            }
            DOTween.To(() => volume, SetVolume, 0, fadeOut).OnComplete(eventInstance.stop);
        }

        private void SetVolume(float value)
        {
            volume = value;
            eventInstance.setVolume(value);
        }
    }
}
