/*
 * Logs Move1's static kill count every frame and copies w, which the constructor sets to 1200,
 * into p.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class JS1 : MonoBehaviour
{
    public JS1()
    {
        q = "sfgsfghsfhgdsfghsdfhdfshdsfgh";
        w = 1200;
    }

    public virtual void Update()
    {
        Debug.Log(Move1.killCount);
        p = w;
    }
    
    public virtual void Main()
    {
    }

    public string q;
    public int w;
    public int p;
}
