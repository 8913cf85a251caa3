using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// On/off switch; OnValueChangedByUser is raised only when the player flips it, never when code sets IsOn.
/// </summary>
public class CustomToggleButton : MonoBehaviour {
	public bool IsOn { get; set; }

	public UnityEvent<bool> OnValueChangedByUser = new UnityEvent<bool>();

	// What the button's click calls.
	public void OnClick() {
		IsOn = !IsOn;
		OnValueChangedByUser.Invoke(IsOn);
	}
}
