// Stand-in for Unity's modules: UnityEngine.Events, UI, Video, SceneManagement and the
// post-processing package. State only; nothing is drawn or decoded.
using System.Linq;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        UnityAction calls;
        public void AddListener(UnityAction call) => calls += call;
        public void Invoke() => calls?.Invoke();
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text { get; set; }
        public Color color { get; set; }
    }

    public class InputField : MonoBehaviour
    {
        public string text { get; set; }
    }

    // The value stays between minValue and maxValue, as the real control keeps it; once the
    // control is destroyed, setting it throws.
    public class Slider : MonoBehaviour
    {
        float v;
        public float minValue { get; set; }
        public float maxValue { get; set; } = 1;
        public float value
        {
            get => v;
            set => v = destroyed ? throw new MissingReferenceException("The object of type 'Slider' has been destroyed but you are still trying to access it.")
                : Mathf.Clamp(value, minValue, maxValue);
        }
    }
}

namespace UnityEngine.Video
{
    public class VideoPlayer : Behaviour
    {
        public delegate void EventHandler(VideoPlayer source);
        public event EventHandler loopPointReached;
        public string url { get; set; }
        // There are no frames to show: playback reaches the end at once.
        public void Play() => loopPointReached?.Invoke(this);
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
    }

    // Scenes are not written: loading one clears the current scene and records its index.
    public static class SceneManager
    {
        static int active;
        public static Scene GetActiveScene() => new Scene { buildIndex = active };

        public static void LoadScene(int sceneBuildIndex)
        {
            foreach (var g in Engine.objects.ToList()) Object.Destroy(g);
            active = sceneBuildIndex;
        }

        // The load happens at the start of the next frame.
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
        {
            var operation = new AsyncOperation();
            Engine.loads.Add(() => { LoadScene(sceneBuildIndex); operation.progress = 1; operation.isDone = true; });
            return operation;
        }
    }
}

namespace UnityEngine
{
    public class AsyncOperation
    {
        public float progress { get; internal set; } = 0.9f;
        public bool isDone { get; internal set; }
    }
}

namespace UnityEngine.Rendering.PostProcessing
{
    public class PostProcessLayer : MonoBehaviour { }
}
