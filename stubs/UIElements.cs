// A stand-in for Unity's UI Toolkit: buttons from a UXML file.
using System;
using System.Linq;
using System.Xml.Linq;

namespace UnityEngine.UIElements;

public class VisualElement {
    public string name;
    public VisualElement[] children = [];
    /// <summary>
    /// Searches only direct children, unlike Unity's Q, which searches all descendants.
    /// </summary>
    public T Q<T>(string name) where T : VisualElement => children.OfType<T>().FirstOrDefault(c => c.name == name);
}

public class Button : VisualElement { public Action clicked; }

public class UIDocument : MonoBehaviour {
    public string visualTreeAsset;
    VisualElement root;
    public VisualElement rootVisualElement => root ??= new() {
        children = [.. XDocument.Load(visualTreeAsset).Descendants("Button").Select(b => new Button { name = (string)b.Attribute("name") })]
    };
}
