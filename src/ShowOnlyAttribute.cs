using UnityEngine;

// Marks a field that Unity's inspector shows read-only.
public class ShowOnlyAttribute : PropertyAttribute {}
