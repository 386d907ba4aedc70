/*
 * Runs the main menu. Half a second after Start it shows the promotion panel, and each left click
 * casts a ray from the main camera and acts on the tag of the object hit. "play" spawns the fade
 * prefab and loads menuEscolha two seconds later, "carparking" opens a store link and hides the
 * panel after a second, and "fecha" hides the panel at once.
 */
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class menu : MonoBehaviour
{
    public GameObject fade;
    public GameObject propaganda;

    public virtual void Start()
    {
        StartCoroutine_Auto(inicia());
    }

    public virtual void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit raycastHit;
            var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            // Physics.Raycast hits only colliders, so each clickable object needs a collider and
            // one of these tags.
            if (Physics.Raycast(ray, out raycastHit))
            {
                if (raycastHit.transform.tag == "play")
                    StartCoroutine_Auto(fadeT());
                if (raycastHit.transform.tag == "carparking")
                    StartCoroutine_Auto(selecionaProp());
                if (raycastHit.transform.tag == "fecha")
                    propaganda.gameObject.SetActive(false);
            }
        }
    }

    public virtual IEnumerator fadeT()
    {
        // this.fade is the GameObject field, not the fade class of the same name.
        UnityEngine.Object.Instantiate(this.fade, transform.position, transform.rotation);
        yield return new WaitForSeconds(2);
        Application.LoadLevel("menuEscolha");
    }

    public virtual IEnumerator inicia()
    {
        yield return new WaitForSeconds(0.5f);
        propaganda.gameObject.SetActive(true);
    }

    public virtual IEnumerator selecionaProp()
    {
        Application.OpenURL("market://details?id=com.example.rallygame");
        yield return new WaitForSeconds(1);
        propaganda.gameObject.SetActive(false);
    }
}
