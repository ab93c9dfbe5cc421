/*
 * Shared writing state: Awake publishes the newest instance statically, and craies lists the
 * pieces made.
 */
using System.Collections.Generic;
using UnityEngine;

public class AppManager : MonoBehaviour
{
    public static AppManager gameManagerSingleton;
    public bool isWritingSection;
    public GameObject craie;
    public List<GameObject> craies = new List<GameObject>();

    void Awake()
    {
        gameManagerSingleton = this;
    }
}
