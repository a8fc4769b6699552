/*
 * Builds an in-memory model of OData service metadata from XML nodes the caller has already
 * selected. Schema turns EntityType elements into Entity objects and EntitySet elements into
 * EntitySet objects, each keyed by its Name attribute. Each Entity reads its direct Property
 * children into EntityProperty objects, which map Edm type names to CLR types. It also reads the
 * PropertyRef names under Key into an ordered primary key list. EntitySet holds no link to an
 * Entity; it only stores the referenced type name, split into namespace and name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Infragistics.Controls.DataSource
{
	internal class Schema
	{
		private Dictionary<string, Entity> _entities;
		private Dictionary<string, EntitySet> _entitySets;

		internal Schema(string @namespace, XmlNodeList entityTypeElements, XmlNodeList entitySetElements)
		{
			this.Namespace = @namespace;
			this.LoadEntities(entityTypeElements);
			this.LoadEntitySets(entitySetElements);
		}

		/// <summary>
		/// The dictionary is created on first access, so the loaders and callers always see a
		/// non-null dictionary.
		/// </summary>
		internal Dictionary<string, Entity> Entities
		{
			get
			{
				if (_entities == null)
				{
					_entities = new Dictionary<string, Entity>();
				}
				return _entities;
			}
		}

		internal Dictionary<string, EntitySet> EntitySets
		{
			get
			{
				if (_entitySets == null)
				{
					_entitySets = new Dictionary<string, EntitySet>();
				}
				return _entitySets;
			}
		}

		internal string Namespace { get; private set; }

		private void LoadEntities(XmlNodeList entityTypeElements)
		{
			int count = entityTypeElements.Count;
			for (int i = 0; i < count; i++)
			{
				XmlNode node = entityTypeElements[i];
				Entity entity = new Entity(node.Attributes["Name"].Value, node);
				// Dictionary.Add throws ArgumentException when two entity types share a Name, and
				// a node without a Name attribute throws when .Value is read.
				this.Entities.Add(entity.Name, entity);
			}
		}

		private void LoadEntitySets(XmlNodeList entitySetElements)
		{
			int count = entitySetElements.Count;
			for (int i = 0; i < count; i++)
			{
				XmlNode node = entitySetElements[i];
				EntitySet entitySet = new EntitySet(node.Attributes["Name"].Value, node.Attributes["EntityType"].Value);
				this.EntitySets.Add(entitySet.Name, entitySet);
			}
		}
	}

	internal class Entity
	{
		private Dictionary<string, EntityProperty> _properties;
		private List<string> _primaryKey;

		internal Entity(string name, XmlNode entityNode)
		{
			this.Name = name;
			this.LoadProperties(entityNode);
			this.LoadPrimaryKey(entityNode);
		}

		internal string Name { get; private set; }

		internal Dictionary<string, EntityProperty> Properties
		{
			get
			{
				if (_properties == null)
				{
					_properties = new Dictionary<string, EntityProperty>();
				}
				return _properties;
			}
		}

		internal List<string> PrimaryKey
		{
			get
			{
				if (_primaryKey == null)
				{
					_primaryKey = new List<string>();
				}
				return _primaryKey;
			}
		}

		private void LoadProperties(XmlNode entityNode)
		{
			int count = entityNode.ChildNodes.Count;
			for (int i = 0; i < count; i++)
			{
				XmlNode childNode = entityNode.ChildNodes[i];
				// Only direct children whose qualified name is exactly Property are read, and a
				// repeated property name throws from Add.
				if (childNode.Name == "Property")
				{
					string name = childNode.Attributes["Name"].Value;
					string type = childNode.Attributes["Type"].Value;
					this.Properties.Add(name, new EntityProperty(name, type));
				}
			}
		}

		private void LoadPrimaryKey(XmlNode entityNode)
		{
			int count = entityNode.ChildNodes.Count;
			for (int i = 0; i < count; i++)
			{
				XmlNode childNode = entityNode.ChildNodes[i];
				if (childNode.Name == "Key")
				{
					int innerCount = childNode.ChildNodes.Count;
					for (int j = 0; j < innerCount; j++)
					{
						XmlNode innerChildNode = childNode.ChildNodes[j];
						if (innerChildNode.Name == "PropertyRef")
						{
							// Key names keep document order, so a composite key lists its
							// PropertyRef elements in sequence; several Key elements would all
							// append to the same list.
							this.PrimaryKey.Add(innerChildNode.Attributes["Name"].Value);
						}
					}
				}
			}
		}
	}

	internal class EntityProperty
	{
		internal EntityProperty(string name, string schemaType)
		{
			this.Name = name;
			this.Type = this.GetTypeFromSchemaType(schemaType);
		}

		internal string Name { get; private set; }

		internal bool IsNullable { get; private set; }

		internal Type Type { get; private set; }

		/// <summary>
		/// Maps an Edm primitive name to a CLR type. Edm.Time maps to DateTime and Edm.Binary to
		/// object, and any other name, including an unknown or complex type, falls back to string.
		/// </summary>
		private Type GetTypeFromSchemaType(string schemaType)
		{
			switch (schemaType)
			{
				case "Edm.Binary":
					return typeof(object);

				case "Edm.Boolean":
					return typeof(bool);

				case "Edm.Byte":
					return typeof(byte);

				case "Edm.DateTime":
					return typeof(DateTime);

				case "Edm.DateTimeOffset":
					return typeof(DateTimeOffset);

				case "Edm.Decimal":
					return typeof(decimal);

				case "Edm.Double":
					return typeof(double);

				case "Edm.Float":
				case "Edm.Single":
					return typeof(float);

				case "Edm.Guid":
					return typeof(Guid);

				case "Edm.Int16":
					return typeof(short);

				case "Edm.Int32":
					return typeof(int);

				case "Edm.Int64":
					return typeof(long);

				case "Edm.SByte":
					return typeof(sbyte);

				case "Edm.String":
					return typeof(string);

				case "Edm.Time":
					return typeof(DateTime);
			}
			return typeof(string);
		}
	}

	internal class EntitySet
	{
		private Dictionary<string, EntityProperty> _properties;

		internal EntitySet(string name, string entityType)
		{
			this.Name = name;
			this.EntityType = entityType;
			// The name is split at its last dot, so Ns.Sub.Product gives namespace Ns.Sub and name
			// Product; the two-part branch gives the same result for a name with one dot. Without
			// a dot, both parts are the whole string.
			if (entityType.Contains("."))
			{
				var parts = entityType.Split(new char[] { '.' });
				if (parts.Length == 2)
				{
					this.EntityNamespace = parts[0];
					this.EntityName = parts[1];
				}
				else
				{
					int i = entityType.LastIndexOf(".");
					this.EntityNamespace = entityType.Substring(0, i);
					this.EntityName = entityType.Substring(i + 1);
				}
			}
			else
			{
				this.EntityNamespace = entityType;
				this.EntityName = entityType;
			}
		}

		internal string EntityName { get; private set; }
		internal string EntityNamespace { get; private set; }

		internal string EntityType { get; private set; }

		internal string Name { get; private set; }
	}
}
