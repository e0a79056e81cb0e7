// Stand-in for Unity's engine (not rebuilt): the base of the game's scripts; Invoke runs on scaled time from the frame loop.
namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add((this, methodName, Time.time + time, 0f));
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Engine.invokes.Add((this, methodName, Time.time + time, repeatRate));
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }
}
