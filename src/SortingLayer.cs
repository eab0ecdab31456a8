/*
 * Applies a serialized sorting layer name and order in layer to every Renderer on its GameObject,
 * both in the editor and in play mode.
 */
using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(Renderer))]
public class SortingLayer : MonoBehaviour 
{
    [SortingLayer]
    [SerializeField]
    private string layerName = "Default";

    [SerializeField]
    private int orderInLayer = 0;
    private Renderer _renderer;

    void Awake()
    {
        LayerName = layerName;
        OrderInLayer = orderInLayer;
    }

    /// <summary>
    /// Runs in the editor when a serialized value changes, so inspector edits reach the renderers
    /// at once; Awake does the same when the object loads.
    /// </summary>
    void OnValidate()
    {
        LayerName = layerName;
        OrderInLayer = orderInLayer;
    }

    public string LayerName
    {
        get { return layerName; }
        set
        {
            layerName = value;
            // Each setter stores the value, then pushes it to all Renderer components on this
            // GameObject, not just the first.
            foreach (var renderer in GetComponents<Renderer>())
            {
                renderer.sortingLayerName = layerName;
            }
        }
    }

    public int OrderInLayer
    {
        get { return orderInLayer; }
        set
        {
            orderInLayer = value;
            foreach (var renderer in GetComponents<Renderer>())
            {
                renderer.sortingOrder = orderInLayer;
            }
        }
    }
}

class SortingLayerAttribute : PropertyAttribute { }
