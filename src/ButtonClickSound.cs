/*
 * In Start, adds a listener to the Button on the same GameObject, so each click plays
 * buttonSoundClip at this object's position.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonClickSound : MonoBehaviour {

    private Button MyButton;
    public AudioClip buttonSoundClip;

    void Start()
    {
        MyButton = (Button)transform.GetComponent("Button");
        MyButton.onClick.AddListener(() => { PlaySoundOnButtonClicked(); });

    }

    void PlaySoundOnButtonClicked()
    {
        AudioSource.PlayClipAtPoint(buttonSoundClip, transform.position);
    }

}
