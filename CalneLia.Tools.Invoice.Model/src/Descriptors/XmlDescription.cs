/*
 * Generates one XML descriptor file per class, starting from the Invoice model type and walking
 * its public properties by reflection. CreateFilesXml resets the set of handled class names and
 * starts at the root. CreateOneClassXml opens a writer, writes the Classe header and two Tiroir
 * elements, turns each property into one element, and recurses into any class it meets that has
 * not been handled yet. Class names are registered in DicoClasses before recursing, so a class
 * referenced from several places, or from itself, gets one file per name. Each writer is opened
 * and closed within one CreateOneClassXml call, so nested calls write other files while the
 * parent's file is still open.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;

using CalneLia.Kernel.Invoices.Models.Invoice;

namespace CalneLia.Tools.Invoice.Model.Descriptors
{
	public class XmlDescription
	{
		private string PathOfXmlDescriptors { get; set; }

		/// <summary>
		/// Keys are short type names, so two types sharing a name in different namespaces count as
		/// one and only the first gets a file; CreateFilesXml creates it afresh.
		/// </summary>
		Dictionary<string, string> DicoClasses;
		/// <summary>
		/// Name of the root type, written as both superClasse and application on every generated
		/// file, nested classes included.
		/// </summary>
		private string SuperClass { get; set; }

		public XmlDescription(string pathOfXmlDescriptors)
		{
			PathOfXmlDescriptors = pathOfXmlDescriptors;
		}

		/// <summary>
		/// Writes one property element named after BaliseName. The shared attributes come first,
		/// then classe when non-blank, then one Item child per entry in Items, then the table
		/// settings when VariableListe is set. Booleans pass through RenvIntegerWithBoolean, so
		/// they appear as "1" or "0".
		/// </summary>
		private void CreateBaseAttributeXml(DescrVariableXml dvx, System.Xml.XmlTextWriter xmlTextWriter)
		{
			xmlTextWriter.WriteStartElement(dvx.BaliseName);

			xmlTextWriter.WriteAttributeString("", "nom", null, dvx.Nom);
			xmlTextWriter.WriteAttributeString("", "intitule", null, dvx.Intitule);
			xmlTextWriter.WriteAttributeString("", "libelleCalcule", null, string.Format("{0}", RenvIntegerWithBoolean(dvx.LibelleCalcule)));
			xmlTextWriter.WriteAttributeString("", "affiche", null, string.Format("{0}", RenvIntegerWithBoolean(dvx.Affiche)));
			xmlTextWriter.WriteAttributeString("", "aSaisir", null, string.Format("{0}", RenvIntegerWithBoolean(dvx.ASaisir)));
			xmlTextWriter.WriteAttributeString("", "estTransparent", null, string.Format("{0}", RenvIntegerWithBoolean(dvx.EstTransparent)));
			xmlTextWriter.WriteAttributeString("", "initDef", null, string.Format("{0}", RenvIntegerWithBoolean(dvx.InitDef)));
			xmlTextWriter.WriteAttributeString("", "historique", null, string.Format("{0}", RenvIntegerWithBoolean(dvx.Historique)));
			xmlTextWriter.WriteAttributeString("", "ephemere", null, string.Format("{0}", RenvIntegerWithBoolean(dvx.Ephemere)));
			xmlTextWriter.WriteAttributeString("", "invalidante", null, string.Format("{0}", RenvIntegerWithBoolean(dvx.Invalidante)));
			xmlTextWriter.WriteAttributeString("", "remanente", null, string.Format("{0}", RenvIntegerWithBoolean(dvx.Remanente)));
			xmlTextWriter.WriteAttributeString("", "masquePourSData", null, string.Format("{0}", RenvIntegerWithBoolean(dvx.MasquePourSData)));
			xmlTextWriter.WriteAttributeString("", "type", null, dvx.TypeVariable);
			xmlTextWriter.WriteAttributeString("", "commentaire", null, dvx.Commentaire);
			xmlTextWriter.WriteAttributeString("", "format", null, dvx.Format);
			xmlTextWriter.WriteAttributeString("", "bulle", null, dvx.Bulle);
			xmlTextWriter.WriteAttributeString("", "typeDocument", null, dvx.TypeDocument);
			// obligatoire is never taken from the descriptor; every element is written with "0".
			xmlTextWriter.WriteAttributeString("", "obligatoire", null, string.Format("{0}", RenvIntegerWithBoolean(false)));

			if(!string.IsNullOrWhiteSpace(dvx.Classe))
				xmlTextWriter.WriteAttributeString("", "classe", null, dvx.Classe);

			foreach (string item in dvx.Items)
			{
				xmlTextWriter.WriteStartElement("Item");
				xmlTextWriter.WriteValue(item);
				xmlTextWriter.WriteEndElement();
			}

			if (dvx.VariableListe)
			{
				xmlTextWriter.WriteAttributeString("", "classe", null, dvx.NomClasseListe);
				xmlTextWriter.WriteAttributeString("", "nbLignesVisibles", null, string.Format("{0}", dvx.NbLignesVisibles));
				xmlTextWriter.WriteAttributeString("", "titreAffiche", null, string.Format("{0}", RenvIntegerWithBoolean(dvx.TitreAffiche)));
				xmlTextWriter.WriteAttributeString("", "avecTotaux", null, string.Format("{0}", RenvIntegerWithBoolean(dvx.AvecTotaux)));
				xmlTextWriter.WriteAttributeString("", "extensible", null, string.Format("{0}", RenvIntegerWithBoolean(dvx.Extensible)));
				xmlTextWriter.WriteAttributeString("", "deplaceable", null, string.Format("{0}", RenvIntegerWithBoolean(dvx.Deplaceable)));
				xmlTextWriter.WriteAttributeString("", "avecAjoutAutoEnFin", null, string.Format("{0}", RenvIntegerWithBoolean(dvx.AvecAjoutAutoEnFin)));
				xmlTextWriter.WriteAttributeString("", "avecComplement", null, string.Format("{0}", RenvIntegerWithBoolean(dvx.AvecComplement)));
				xmlTextWriter.WriteAttributeString("", "avecFiltres", null, string.Format("{0}", RenvIntegerWithBoolean(dvx.AvecFiltres)));
			}

			xmlTextWriter.WriteEndElement();
		}

		/// <summary>
		/// Starts the document and the Classe root, then opens two Tiroir elements without closing
		/// them. The first has default values and no name set; the second is named after the type
		/// and nested inside the first. Property elements written later land inside the second
		/// Tiroir.
		/// </summary>
		private void WriteDescrClassXml(Type t, System.Xml.XmlTextWriter xmlTextWriter)
		{
			DescrTiroirXml dtx = new DescrTiroirXml();

			xmlTextWriter.Formatting = System.Xml.Formatting.Indented;
			xmlTextWriter.WriteStartDocument();
			xmlTextWriter.WriteStartElement("Classe");

			xmlTextWriter.WriteAttributeString("", "nom", null, t.Name);
			xmlTextWriter.WriteAttributeString("", "nomAbrege", null, t.Name);
			xmlTextWriter.WriteAttributeString("", "superClasse", null, SuperClass);
			xmlTextWriter.WriteAttributeString("", "application", null, SuperClass);

			dtx.Initialize();
			WriteTiroirClassXml(dtx, xmlTextWriter);

			dtx.Initialize();
			dtx.Nom = t.Name;
			WriteTiroirClassXml(dtx, xmlTextWriter);
		}

		/// <summary>
		/// Closes the outer Tiroir, adds an empty Page element as its sibling under Classe, closes
		/// Classe and the document, then closes the writer. Must follow
		/// WriteEndTiroirClasseFactureXml, which closes the inner Tiroir.
		/// </summary>
		private void WriteDescriptionEndOfFileClasseFactureXml(Type t, System.Xml.XmlTextWriter xmlTextWriter)
		{
			xmlTextWriter.WriteEndElement();

			xmlTextWriter.WriteStartElement("Page");
			xmlTextWriter.WriteEndElement();

			xmlTextWriter.WriteEndElement();
			xmlTextWriter.WriteEndDocument();
			xmlTextWriter.Close();
		}
		/// <summary>
		/// Maps true to 1 and false to 0 for flag attributes.
		/// </summary>
		private int RenvIntegerWithBoolean(bool val)
		{
			if (val)
				return 1;
			return 0;
		}
		/// <summary>
		/// Opens a Tiroir element and writes its attributes; the element stays open for the caller
		/// to close.
		/// </summary>
		private void WriteTiroirClassXml(DescrTiroirXml dtx, System.Xml.XmlTextWriter xmlTextWriter)
		{
			xmlTextWriter.WriteStartElement("Tiroir");
			xmlTextWriter.WriteAttributeString("", "nom", null, dtx.Nom);
			xmlTextWriter.WriteAttributeString("", "estTransparent", null, string.Format("{0}", RenvIntegerWithBoolean(dtx.EstTransparent)));
			xmlTextWriter.WriteAttributeString("", "estCacheParDefaut", null, string.Format("{0}", RenvIntegerWithBoolean(dtx.EstCacheParDefaut)));
			xmlTextWriter.WriteAttributeString("", "estRelationClient", null, string.Format("{0}", RenvIntegerWithBoolean(dtx.EstRelationClient)));
			xmlTextWriter.WriteAttributeString("", "aCocher", null, string.Format("{0}", RenvIntegerWithBoolean(dtx.ACocher)));
			xmlTextWriter.WriteAttributeString("", "historique", null, string.Format("{0}", RenvIntegerWithBoolean(dtx.Historique)));
			xmlTextWriter.WriteAttributeString("", "commentaire", null, dtx.Commentaire);
			xmlTextWriter.WriteAttributeString("", "bulle", null, dtx.Bulle);
		}

		/// <summary>
		/// Copies naming and flags from ClassPropertyDescriptor attributes on the property. Blank
		/// names or titles keep the current values. The money and table-line flags are only ever
		/// switched on, never off, so repeating the call with the same attributes changes nothing.
		/// </summary>
		private void ReadCustomAttributes(DescrVariableXml dvx, PropertyInfo attr)
		{
			Attribute[] attributes = Attribute.GetCustomAttributes(attr);
			foreach (Attribute attribute in attributes)
			{
				if (attribute is ClassPropertyDescriptor)
				{
					ClassPropertyDescriptor classPropertyAttribute = (ClassPropertyDescriptor)attribute;
					if (!string.IsNullOrWhiteSpace(classPropertyAttribute.GetName()))
					{
						dvx.Nom = classPropertyAttribute.GetName();
					}
					if (!string.IsNullOrWhiteSpace(classPropertyAttribute.GetIntitule()))
					{
						dvx.Intitule = classPropertyAttribute.GetIntitule();
					}
					if ((!dvx.VariableMonnaie) && (classPropertyAttribute.GetPropertyMoney() == EnumPropertyMoney.Monnaie))
					{
						dvx.VariableMonnaie = true;
					}
					if ((!dvx.VariableLigneDeTableau) && (classPropertyAttribute.GetTableLine() == EnumTableLine.LigneDeTableau))
					{
						dvx.VariableLigneDeTableau = true;
					}
				}
			}
		}

		/// <summary>
		/// Closes only the innermost open element, which is the named Tiroir opened by
		/// WriteDescrClassXml.
		/// </summary>
		private void WriteEndTiroirClasseFactureXml(Type t, System.Xml.XmlTextWriter xmlTextWriter)
		{
			xmlTextWriter.WriteEndElement();
		}

		/// <summary>
		/// Resets both name and title to the raw property name, dropping any value read earlier
		/// from attributes.
		/// </summary>
		private void SetNomIntituleVariable(DescrVariableXml dvx, PropertyInfo attr)
		{
			dvx.Nom = attr.Name;
			dvx.Intitule = attr.Name;
		}

		/// <summary>
		/// Marks dvx as a list of typeList. Intitule is overwritten with "List of " plus the
		/// element type name, so a title read from attributes does not survive; a List&lt;Line&gt;
		/// gives "List of Line".
		/// </summary>
		private void SetTypeVariableListeXml(DescrVariableXml dvx, PropertyInfo attr, Type typeList)
		{
			dvx.BaliseName = "VariableListe";
			dvx.TypeVariable = "Liste";
			dvx.VariableListe = true;
			dvx.NomClasseListe = typeList.Name;
			dvx.Intitule = "List of " + typeList.Name;
		}
		/// <summary>
		/// Classifies scalar types, filling BaliseName and TypeVariable, and returns false for
		/// anything else. Nullable and plain forms map alike. For double and decimal the choice
		/// depends on VariableMonnaie, so attributes must be read before this call: a decimal
		/// flagged Monnaie becomes VariableMoney/Monnaie, otherwise VariableReelle/Réel.
		/// </summary>
		private bool IsTypeOfBase(DescrVariableXml dvx, Type type)
		{
			bool res = false;
			if ((type == typeof(DateTime?) || type == typeof(DateTime)))
			{
				dvx.BaliseName = "VariableDate";
				dvx.TypeVariable = "Date";
				dvx.Format = "jj/mm/aaaa";
				res = true;
			}
			else if ((type == typeof(bool?) || type == typeof(bool)))
			{
				dvx.BaliseName = "VariableBooleenne";
				dvx.TypeVariable = "Booléen";
				res = true;
			}
            else if ((type == typeof(double?) || type == typeof(double) || type == typeof(decimal?) || type == typeof(decimal)))
            {
                if (dvx.VariableMonnaie)
                {
                    dvx.BaliseName = "VariableMoney";
                    dvx.TypeVariable = "Monnaie";
                }
                else
                {
                    dvx.BaliseName = "VariableReelle";
                    dvx.TypeVariable = "Réel";
                }
                res = true;
            }
            else if ((type == typeof(int?) || type == typeof(int)))
			{
				dvx.BaliseName = "VariableEntiere";
				dvx.TypeVariable = "Entier";
				res = true;
			}
			else if ((type == typeof(String)))
			{
				dvx.BaliseName = "VariableChaine";
				dvx.TypeVariable = "Chaine";
				res = true;
			}
            else if ((type == typeof(Byte[])))
            {
                // Byte arrays are described as strings, with a comment marking their real content.
                dvx.BaliseName = "VariableChaine";
                dvx.TypeVariable = "Chaine";
                dvx.Commentaire = "Tableau de bytes";
                res = true;
            }

            return res;
		}
		/// <summary>
		/// Handles List&lt;T&gt; and array properties, taking the element type from the array or
		/// from the first generic argument. A scalar element type yields a VariableEnumeree element
		/// built on a fresh descriptor that keeps the scalar type label; for example,
		/// List&lt;string&gt; gives VariableEnumeree with type Chaine. Any other element type
		/// yields a VariableListe element on dvx and triggers generation of the element class file
		/// if that name is new.
		/// </summary>
		private void AttributeListXml(PropertyInfo attr, System.Xml.XmlTextWriter xmlTextWriter, DescrVariableXml dvx)
		{
			DescrVariableXml dvx2 = new DescrVariableXml();
			dvx2.Initialize();
			Type elemArr = attr.PropertyType.IsArray ? attr.PropertyType.GetElementType() : attr.PropertyType.GenericTypeArguments[0];

			if (IsTypeOfBase(dvx2, elemArr))
			{
				SetNomIntituleVariable(dvx2, attr);
				ReadCustomAttributes(dvx2, attr); // Combinaison Liste de types de base est la seule qui peut etre read after base
				dvx2.BaliseName = "VariableEnumeree";
				CreateBaseAttributeXml(dvx2, xmlTextWriter);
			}
			else
			{
				SetTypeVariableListeXml(dvx, attr, elemArr);
				CreateBaseAttributeXml(dvx, xmlTextWriter);

				if (!IsClassTreatedOnXml(elemArr.Name))
					CreateOneClassXml(elemArr);
			}
		}

		/// <summary>
		/// Works as test-and-mark: the first call for a name records it and returns false, and
		/// later calls return true. Callers generate a file only on false, so the name is recorded
		/// before recursion starts, which stops cycles.
		/// </summary>
		private bool IsClassTreatedOnXml(string classNameArg)
		{
			if (!DicoClasses.TryGetValue(classNameArg, out string value))
			{
				DicoClasses.Add(classNameArg, classNameArg);
				return false;
			}
			return true;
		}
		/// <summary>
		/// Writes Name.Xml in code page 1252 into the target directory, then handles each public
		/// property in this order: enum, scalar, List&lt;&gt;, then a class in the same namespace
		/// (array or single object). A property matching none of these is only reported on the
		/// console and leaves no element.
		/// </summary>
		private void CreateOneClassXml(Type t)
		{
			System.Xml.XmlTextWriter xmlTextWriter = new System.Xml.XmlTextWriter(Path.Combine(PathOfXmlDescriptors, t.Name + ".Xml"), System.Text.Encoding.GetEncoding(1252));

			WriteDescrClassXml(t, xmlTextWriter);

			System.Console.WriteLine("Information for " + t.Name);

			foreach (var attr in t.GetProperties())
			{
				bool treated = false;
				DescrVariableXml dvx = new DescrVariableXml();
				dvx.Initialize();

				// Defaults to the property name. ReadCustomAttributes may replace both, and it
				// runs before classification so that IsTypeOfBase already knows the money flag.
				dvx.Intitule = attr.Name; // Valeur par defaut
				dvx.Nom = attr.Name;
				ReadCustomAttributes(dvx, attr);

				// Enum properties become VariableEnumeree elements with one Item per member name;
				// TypeVariable is not set in this branch.
				if (attr.PropertyType.BaseType == typeof(System.Enum))
				{
					treated = true;
					dvx.Nom = attr.Name;
					dvx.Intitule = attr.Name;
					ReadCustomAttributes(dvx, attr);
					dvx.BaliseName = "VariableEnumeree";
					// Capter la valeur de l'enum type general
					string[] names = attr.PropertyType.GetEnumNames();
					foreach (string name in names)
					{
						dvx.Items.Add(name);
					}
					CreateBaseAttributeXml(dvx, xmlTextWriter);
				}
				else if (IsTypeOfBase(dvx, attr.PropertyType))
				{
					treated = true;
					CreateBaseAttributeXml(dvx, xmlTextWriter);
				}
				else if ((attr.PropertyType.IsGenericType && attr.PropertyType.GetGenericTypeDefinition() == typeof(List<>)))
				{
					treated = true;
					AttributeListXml(attr, xmlTextWriter, dvx);
				}
				// Reached for reference types in the same namespace as t that matched no earlier
				// branch. Arrays of such types take the list path. A single object gets a
				// VariableObjet element naming its class, and that class's own file is then
				// generated if its name is new.
				if (!treated && (attr.PropertyType.IsClass && attr.PropertyType.Namespace == t.Namespace))
				{
					// On a affaire a un classe complexe unique
					if (attr.PropertyType.IsArray)
					{
						treated = true;
						// Meme cartouche que une classe liste mais sur le premier element
						AttributeListXml(attr, xmlTextWriter, dvx);
					}
					else
					{
						dvx.BaliseName = "VariableObjet";
						dvx.TypeVariable = "Objet";
						dvx.Classe = attr.PropertyType.Name;
						CreateBaseAttributeXml(dvx, xmlTextWriter);
						treated = true;
						if (!IsClassTreatedOnXml(attr.PropertyType.Name))
							CreateOneClassXml(attr.PropertyType);
					}
				}
				if (!treated)
				{
					System.Console.WriteLine("Problem : " + t.Name + " / " + attr.Name + " / " + attr.PropertyType.Name);
				}
			}

			// Closing order matters: the inner Tiroir first, then the outer Tiroir, Page and
			// Classe.
			WriteEndTiroirClasseFactureXml(t, xmlTextWriter);
			WriteDescriptionEndOfFileClasseFactureXml(t, xmlTextWriter);
		}


		/// <summary>
		/// Entry point. Clears DicoClasses so each run starts from scratch, takes Invoice as the
		/// root, creates the target directory if missing, and writes Invoice.Xml plus a file for
		/// each class reached through its object and list properties.
		/// </summary>
		public void CreateFilesXml()
		{
			this.DicoClasses = new Dictionary<string, string>();
			Type type = typeof(CalneLia.Kernel.Invoices.Models.Invoice.Invoice);
			SuperClass = type.Name;
			if (!Directory.Exists(PathOfXmlDescriptors))
			{
				Directory.CreateDirectory(PathOfXmlDescriptors);
			}

			if (!IsClassTreatedOnXml(type.Name))
				CreateOneClassXml(type);
		}
	}
}
