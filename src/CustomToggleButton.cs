using UnityEngine;
using UnityEngine.Events;

// On/off switch; OnValueChangedByUser is raised only when the player flips it, never when code sets IsOn.
public class CustomToggleButton : MonoBehaviour {
	public bool IsOn { get; set; }

	public UnityEvent<bool> OnValueChangedByUser = new UnityEvent<bool>();

	public void OnClick() {
		IsOn = !IsOn;
		OnValueChangedByUser.Invoke(IsOn);
	}
}
