// Stand-in for Rhino (the CAD host, not rebuilt): layers, objects and the document's tables.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Rhino.Display;

namespace Rhino.DocObjects
{
    public enum ObjectType { None, Hatch }

    public enum ObjectColorSource { ColorFromLayer, ColorFromObject }

    public class ObjectAttributes
    {
        public Color ObjectColor { get; set; }
        public ObjectColorSource ColorSource { get; set; }
        public int LayerIndex { get; set; }
    }

    public class RhinoObject
    {
        public Guid Id { get; } = Guid.NewGuid();
        public ObjectType ObjectType { get; set; }
        public ObjectAttributes Attributes { get; } = new ObjectAttributes();

        /// <summary>
        /// The attributes are the object's own, so there is nothing left to copy back.
        /// </summary>
        public bool CommitChanges()
        {
            return true;
        }
    }

    public class Layer
    {
        public string Name { get; set; }
        public bool HasName => !string.IsNullOrEmpty(Name);
        public bool IsVisible { get; set; } = true;
    }
}

namespace Rhino.DocObjects.Tables
{
    public class ViewTable
    {
        public RhinoView ActiveView { get; } = new RhinoView();
    }

    public class LayerTable : IEnumerable<Layer>
    {
        private readonly List<Layer> layers = new List<Layer>();
        private int currentLayerIndex;

        /// <summary>
        /// The index of the layer with that name, or -1.
        /// </summary>
        public int Find(string layerName, bool ignoreDeletedLayers)
        {
            // ignoreDeletedLayers is not read. Nothing in this stub adds layers, so the list stays
            // empty and Find always gives -1, whereas Rhino finds the document's layers.
            return layers.FindIndex(l => l.Name == layerName);
        }

        public bool SetCurrentLayerIndex(int layerIndex, bool quiet)
        {
            if (layerIndex < 0 || layerIndex >= layers.Count)
                return false;
            currentLayerIndex = layerIndex;
            return true;
        }

        public IEnumerator<Layer> GetEnumerator()
        {
            return layers.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class ObjectTable
    {
        private readonly RhinoDoc doc;
        private readonly List<RhinoObject> objects = new List<RhinoObject>();

        public ObjectTable(RhinoDoc doc)
        {
            this.doc = doc;
        }

        public RhinoObject[] FindByLayer(string layerName)
        {
            int layerIndex = doc.Layers.Find(layerName, true);
            // objects is never filled, so this always gives an empty array.
            return objects.Where(o => o.Attributes.LayerIndex == layerIndex).ToArray();
        }
    }
}
