/*
 * Closes the generic dictionary over strings, including string-to-string-map nesting, as
 * serializable classes.
 */
using UnityEngine;

[System.Serializable]
public class DictOfStringString: SerializableDictionary<string,string> {}

[System.Serializable]
public class DictOfStringDictOfStringString: SerializableDictionary<string,DictOfStringString> {}
