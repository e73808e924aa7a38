using UnityEngine;
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
    // The scene's T, or a new GameObject holding one when the scene has none.
    public static T Instance
    {
        get
        {
            T instance = FindObjectOfType<T>();
            return instance != null ? instance : new GameObject(typeof(T).Name).AddComponent<T>();
        }
    }
}
