/*
 * Gives each subclass one shared instance. GetInstance finds and caches a live object of that
 * type, and Awake destroys the GameObject of any other copy.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public abstract class Singleton<T_TYPE> : MonoBehaviour where T_TYPE : Singleton<T_TYPE>
{
    private static T_TYPE _instance;
    
    public static T_TYPE GetInstance()
    {
        if (_instance == null)
        {
            // Searches the loaded scenes only while nothing is cached.
            _instance = FindObjectOfType(typeof(T_TYPE)) as T_TYPE;
        }
        return _instance;
    }
    
    void Awake()
    {
        T_TYPE instance = GetInstance();
        
        if (instance == null)
        {
            instance = this as T_TYPE;
        }
        
        if (instance != this as T_TYPE)
        {
            Destroy(gameObject);
            return;
        }
        
        _instance = instance;
    }
}
