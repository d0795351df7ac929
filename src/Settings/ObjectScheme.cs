/*
 * Builds a tree of property schemes from JSON. An object's "properties" array holds plain names or
 * single-key objects, and each key maps to another object with its own "properties".
 * CreateProperties and ObjectPropertyScheme call each other, so the tree is as deep as the JSON
 * nesting. An object with no "properties" key gives an empty list.
 */
using System;
using System.Collections.Generic;
using Quaretix.InShop.Utils.JSON;
using Quaretix.InShop.Utils;

namespace Quaretix.InShop.Modules.Settings
{
    public class ObjectScheme : List<PropertyScheme>
    {
        public ObjectScheme(JSONObject json)
        {
            AddRange(CreateProperties(json));
        }

        public static List<PropertyScheme> CreateProperties(JSONObject json)
        {
            List<PropertyScheme> properties = new List<PropertyScheme>();

            if (json.Contains("properties"))
            {
                object[] jsonProperties = json.GetValue("properties") as object[];
                foreach (object item in jsonProperties)
                {
                    PropertyScheme property = createPropertyScheme(item);
                    properties.Add(property);
                }
            }
            return properties;
        }

        /// <summary>
        /// A string becomes a leaf scheme. A JSON object with exactly one key becomes a nested
        /// scheme, so {"address": {"properties": ["city"]}} gives address with the child city. A
        /// null item throws ArgumentNullException, and anything else, including an object with
        /// several keys, throws FormatException.
        /// </summary>
        static private PropertyScheme createPropertyScheme(object item)
        {
            if (item == null)
                throw new ArgumentNullException();

            if (item is string)
            {
                PropertyScheme property = new PropertyScheme();
                property.PropertyName = item as string;
                return property;
            }

            if (item is JSONObject)
            {
                JSONObject jsonItem = item as JSONObject;
                if (jsonItem.Keys.Count == 1)
                {                    
                    return new ObjectPropertyScheme(jsonItem);
                }
            }

            throw new System.FormatException("Item is not valid property scheme: " + item.ToString());
        }
    }

    public class ObjectPropertyScheme : PropertyScheme
    {
        public List<PropertyScheme> Properties { get; private set; }

        public ObjectPropertyScheme(JSONObject json)
        {
            PropertyName = json.Keys[0];
            JSONObject innerJson = json.GetValue(PropertyName) as JSONObject;
            this.Properties = ObjectScheme.CreateProperties(innerJson);
        }
    }
    
}
