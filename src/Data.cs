/*
 * Keeps one score in a static field, shared without any instance.
 */
using UnityEngine;

public class Data
{
    /// <summary>
    /// One value for the whole program; it starts at zero.
    /// </summary>
    public static int Score;
    
    void Start()
    {
        
    }

    void Update()
    {
        
    }
}
