/*
 * When the object tagged "jogador" enters this trigger, it switches from the race camera to a
 * second camera, stops the race camera's audio and plays a closing clip.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class fimGame : MonoBehaviour
{
    public GameObject cameraC;
    public GameObject camera2;
    public AudioClip fim;

    public virtual void Start()
    {
        // The second camera is hidden from the start, so only cameraC renders until the trigger
        // fires.
        camera2.active = false;
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.tag == "jogador")
        {
            cameraC.active = false;
            cameraC.audio.Stop();
            camera2.active = true;
            audio.PlayOneShot(fim);
        }
    }
}
