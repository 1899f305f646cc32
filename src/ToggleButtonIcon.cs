/*
 * Swaps this object's Image between two sprites each time its Button is clicked. It starts from
 * initialState, and the on/off state lives only in this component and is never saved.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof (Image))]
[RequireComponent(typeof (Button))]
public class ToggleButtonIcon : MonoBehaviour
{
    public Sprite onIcon;
    public Sprite offIcon;
    public bool initialState;
    private bool on;

    void Start ()
    {
        GetComponent<Button>().onClick.AddListener(() => { Click(); });
        on = initialState;
        SetIcon ();
    }

    public void Click()
    {
        on = !on;
        SetIcon ();
    }

    private void SetIcon ()
    {
        if (on) {
            GetComponent<Image>().sprite = onIcon;
        } else {
            GetComponent<Image>().sprite = offIcon;
        }
    }
}
