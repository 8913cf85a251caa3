using UnityEngine;

/// <summary>
/// Marks a field that Unity's inspector shows read-only.
/// </summary>
public class ShowOnlyAttribute : PropertyAttribute {}
