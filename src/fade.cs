/*
 * Covers the whole screen with fadeTexture on every GUI pass. Its alpha is moved by fadeSpeed per
 * second in the direction set by fadeDir and kept within 0 to 1.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class fade : MonoBehaviour
{
    public Texture2D fadeTexture;
    public float fadeSpeed;
    public int drawDepth;
    private float alpha;
    private int fadeDir;

    public fade()
    {
        fadeSpeed = 0.2f;
        drawDepth = -1000;
        fadeDir = -1;
    }

    public virtual void OnGUI()
    {
        // fadeDir is -1, so alpha rises. With fadeSpeed 0.2 it goes from 0 to fully opaque in
        // about 5 seconds, and Clamp01 then holds it at 1.
        alpha -= fadeDir * fadeSpeed * Time.deltaTime;
        alpha = Mathf.Clamp01(alpha);
        Color color = GUI.color;
        color.a = alpha;
        GUI.color = color;
        GUI.depth = drawDepth;
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeTexture);
    }
}
