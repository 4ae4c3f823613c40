/*
 * Wraps one annotation as a grid row, turning its fields into display strings and keeping the
 * source and optional tracking list it belongs to; a null source marks a project-level annotation.
 * GetDescribableItems offers targets: with no parent type, the top-level items of the annotation's
 * item type; otherwise the children of each top-level item of the parent type, returning only the
 * children of the parent named like the annotation's parent if one exists, else every parent's
 * children. RemapTo applies the DescribablePair the user picked, and Remove drops the annotation
 * from its lists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Jaltetor.TechWriter.Common;

namespace Jaltetor.TechWriter
{
    /// <summary>
    /// Class representing a typed row item in a AnnotationGrid user control.
    /// </summary>
    public class AnnotationGridItem
    {
        /// <summary>
        /// The bound annotation; RemapTo edits it in place when no duplicate exists.
        /// </summary>
        Annotation mAnnotation;
        ISettings mProject;
        Source mSource;
        /// <summary>
        /// The list the annotation was reported in when its item was not found, or null in the full
        /// listing; Remove and RemapTo take the annotation out of it, so the list shrinks as
        /// entries are resolved.
        /// </summary>
        List<Annotation> mTrackingList;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="project">The current TechWriter project.</param>
        /// <param name="source">The source containing the annotation.</param>
        /// <param name="annotation">The annotation to bind.</param>
        public AnnotationGridItem(ISettings project, Source source, Annotation annotation)
        {
            mProject = project;
            mSource = source;
            mAnnotation = annotation;

            mTrackingList = null;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="project">The current TechWriter project.</param>
        /// <param name="source">The source containing the annotation.</param>
        /// <param name="annotation">The annotation to bind.</param>
        /// <param name="trackingList">List containing the annotation that is being tracked.</param>
        public AnnotationGridItem(ISettings project, Source source, Annotation annotation, List<Annotation> trackingList)
        {
            mProject = project;
            mSource = source;
            mAnnotation = annotation;
            mTrackingList = trackingList;
        }

        /// <summary>
        /// The name of the source.  Used to bind to the Source column of the grid.
        /// </summary>
        public string Source
        {
            get
            {
                // A null value represents project level annotations.
                if (mSource == null)
                {
                    return string.Empty;
                }

                // Return the nane of the source.
                return mSource.Name;
            }
        }

        /// <summary>
        /// The type of annotation.  Used to bind to the Type column of the grid.
        /// </summary>
        public string Type
        {
            // A null or empty ItemName counts as a section whatever ItemType holds; any other
            // annotation shows ItemType without its last character, which needs a non-empty
            // ItemType.
            get
            {
                // A null itemName represents a section annotation with no item type.

                if (mAnnotation.ItemName == null || mAnnotation.ItemName.Length == 0)
                {
                    return "Section";
                }

                // Return the Item type without the 's' suffix (i.e. Paragraphs => Paragraph)
                return mAnnotation.ItemType.EndsWith("s") ? mAnnotation.ItemType.Substring(0, mAnnotation.ItemType.Length - 1) : mAnnotation.ItemType;
            }
        }

        /// <summary>
        /// The item that the annotation overrides.  Used bind to the Item column of the grid.
        /// </summary>
        public string Item
        {
            // Gives Document for project-level items, the full ItemType for sections, and
            // otherwise the item name with the parent in parentheses, such as Intro (Chapter 1),
            // the same format as DescribablePair.Name.
            get
            {
                // A null source means that the item resides at the project level.
                if (mSource == null)
                {
                    // Checked first, so a project-level annotation shows Document even when it has
                    // an item name.
                    return "Document";
                }


                // The section annotation has no item text.
                if (mAnnotation.ItemName == null || mAnnotation.ItemName.Length == 0)
                {
                    // The Type column shows Section for the same annotation, so a row can read
                    // Section with an Item of Paragraphs.
                    return mAnnotation.ItemType;
                }


                // Start the item name with the item's name.
                string item = mAnnotation.ItemName;

                // Check for parented items.
                if (mAnnotation.ParentName != null)
                {
                    // Add the parented item's name after the item name.
                    item += " (" + mAnnotation.ParentName + ")";
                }


                // Return the name.
                return item;
            }
        }

        /// <summary>
        /// The override content type of the annotation.  Used to bind to the Overrides column of the grid.
        /// </summary>
        public string Overrides
        {
            get
            {
                // Return the override content type converted to a string.
                return mAnnotation.AnnotationType.ToString();
            }
        }

        /// <summary>
        /// The additional text of the anntation if it exists.  Used to bind to the Text column of the grid.
        /// </summary>
        public string Text
        {
            // A null Xml shows as an empty cell rather than failing.
            get
            {
                // Null Xml objects represent, at the minimum, the entire identifier of a source annotation.
                if (mAnnotation.Xml != null)
                {
                    // Return the string value of the Xml bound to the annotation.
                    return mAnnotation.Xml.InnerText;
                }

                // No Xml bound to the annotation, so return a 0 length string to display nothing.
                return string.Empty;
            }
        }

        /// <summary>
        /// Removes the annotation from its parent lists.
        /// </summary>
        public void Remove()
        {
            // Remove the annotation from its source, or from the project when it is project level.
            if (mSource == null)
                mProject.Annotations.Remove(mAnnotation);
            else
                mSource.Annotations.Remove(mAnnotation);

            // Only items built from the not-found lists have a tracking list to update.
            if (mTrackingList != null)
                mTrackingList.Remove(mAnnotation);
        }

        /// <summary>
        /// A static method that gets the item's name.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private static string GetItemName(IDescribable item)
        {
            // Used for both parent and child, so a remapped annotation stores the chosen items'
            // Name values.
            return item.Name;
        }
        /// <summary>
        /// Remaps the grid item's annotation to the selected proper item.
        /// </summary>
        /// <param name="correctItem">
        /// A Key/Value combination that represents the new parent and child objects for the annotation.
        /// The Key represents the new parent object.
        /// The Value represents the new child object.
        /// </param>
        /// <seealso cref="DescribablePair"/>
        public bool RemapTo(DescribablePair correctItem)
        {
            // Create a clone of the annotation to map to the new item for test purposes.
            Annotation clone = mAnnotation.Clone();


            // Built from the source's current annotations, including the one being remapped, so
            // the clone's new key can be checked against all of them.
            Dictionary<string, Annotation> annotationsByKey =
                Annotation.ListToDictionary(mSource.Annotations);


            // Set the correct parent and child names for the annotation.
            // Don't set the clones parent if the annotation has no parent.

            if (correctItem.Parent != null)
            {
                // A pair without a parent leaves the clone's parent fields as they were.
                clone.ParentName = GetItemName(correctItem.Parent);
                clone.ParentType = correctItem.ParentType;
            }

            // The clone's Key is read only after this, so the duplicate check uses the new names.
            clone.ItemName = GetItemName(correctItem.Child);


            // Make sure the new annotation doesn't duplicate an existing annotation.
            if (annotationsByKey.ContainsKey(clone.Key))
            {
                // Duplicate found.

                // Ask the user if they would like to overwrite the existing annotation.
                DialogResult result = MessageBox.Show(
                    "An override for " + correctItem.Name + " already exists.\n\nWould you like to replace it?",
                    "Annotation already exists", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                // Check for a positive answer.
                if (result == DialogResult.Yes)
                {
                    // Update the existing annotation with this new one.
                    annotationsByKey[clone.Key].Xml = clone.Xml;

                    // Once the existing annotation has taken over the clone's Xml, the remapped
                    // annotation is dropped from the source and tracking list, leaving one
                    // annotation for the target item.
                    mSource.Annotations.Remove(mAnnotation);

                    if (mTrackingList != null)
                        mTrackingList.Remove(mAnnotation);

                    return true;
                }

                // Declining changes nothing, and the grid keeps the row.
                return false;
            }



            // No duplicate: the real annotation is renamed the same way the clone was and stays in
            // its source's list.
            mAnnotation.ItemName = GetItemName(correctItem.Child);

            // Set the new parent and child names for the actual annotation.
            // Don't set the annotations parent if the annotation has no parent.
            if (correctItem.Parent != null)
            {
                mAnnotation.ParentName = GetItemName(correctItem.Parent);
                mAnnotation.ParentType = correctItem.ParentType;
            }

            // Only the tracking list loses the annotation, since its item is now found; the source
            // keeps it.
            if (mTrackingList != null)
                mTrackingList.Remove(mAnnotation);

            // Both successful paths return true, which makes the grid remove the row and save.
            return true;
        }


        /// <summary>
        /// Queries the original source for items that match the item type and/or parent type.
        /// Returns the a list of key/value combinations that represents the new parent and
        /// child objects for the annotation.
        /// </summary>
        /// <returns>A list of Key/Value pairs that represents the correct parent and child objects.</returns>
        /// <remarks>
        /// 1. The Key represents the new parent object.
        /// 2. The Value represents the new child object.
        /// </remarks>
        public List<DescribablePair> GetDescribableItems()
        {
            // Create a list that will be returned at the end of the function.
            List<DescribablePair> correctItems = new List<DescribablePair>();

            // A project level annotation has no source to offer items from.
            if (mSource == null)
                return correctItems;

            //
            // Check for a non-parented element.
            //

            if (mAnnotation.ParentType == null || mAnnotation.ParentType.Length == 0)
            {
                // Get a generic list of top-level elements.
                List<IDescribable> topItems = mSource.GetTopLevelItems(mAnnotation.ItemType);

                // Iterate over the topItems and add each one to the corrent items.
                foreach (IDescribable obj in topItems)
                {
                    // All items added have the parent set to null.
                    correctItems.Add(new DescribablePair(obj));
                }

                // Return the list of correctly described items.
                return correctItems;
            }


            //
            // The annotation must be for a parented element.
            //

            // Create a list that will be populated with the correct items, but that will not
            // have the correct parent objects set.
            List<DescribablePair> unsortedItems = new List<DescribablePair>();

            // Get a generic list of top-level (parent) elements.
            List<IDescribable> parentObjects = mSource.GetTopLevelItems(mAnnotation.ParentType);

            // Iterate over the parentObjects.
            foreach (IDescribable parent in parentObjects)
            {
                // Get a generic list of sub items for each parent.
                List<IDescribable> subItems = mSource.GetSubItems(parent,
                    mAnnotation.ParentType, mAnnotation.ItemType);

                // If the parent is the one the annotation is originally supposed to be set
                // to, then all of the subitems are correct items.
                if (parent.Name == mAnnotation.ParentName)
                {
                    // Iterate over the subItemss and add it to the correctItems list.
                    foreach (IDescribable child in subItems)
                    {
                        // All items added have the parent set.
                        correctItems.Add(new DescribablePair(child, parent, mAnnotation.ParentType));
                    }

                    // Sinnce we know that they all came from the same parent, return the list
                    // as it is.
                    return correctItems;
                }
                else
                {
                    // Add the sub items to the list of incorrectly sorted items.
                    foreach (IDescribable child in subItems)
                    {
                        // All items added have the parent set.
                        unsortedItems.Add(new DescribablePair(child, parent, mAnnotation.ParentType));
                    }
                }
            }

            // Returns the list of unsorted, but described items.
            return unsortedItems;
        }
        // End GetDescribableItems
    }

    /// <summary>
    /// Class representing an item pair that is used to remap an annotation.
    /// </summary>
    /// <seealso cref="AnnotationGridItem.GetDescribableItems"/>
    /// <seealso cref="AnnotationGridItem.RemapTo"/>
    public class DescribablePair
    {
        /// <summary>
        /// Null for pairs built with only a child, which RemapTo reads as keeping the annotation's
        /// existing parent.
        /// </summary>
        IDescribable mParent;
        /// <summary>
        /// Copied onto the annotation's ParentType by RemapTo together with the parent's name.
        /// </summary>
        string mParentType;
        IDescribable mChild;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="child">Reference to a child item.</param>
        /// <seealso cref="IDescribable"/>
        public DescribablePair(IDescribable child)
        {
            // Parent and parent type stay null; this form is used for annotations with no parent
            // type.
            mChild = child;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="child">Reference to a child item.</param>
        /// <param name="parent">Reference to a parent item.</param>
        /// <param name="parentType">The type that the parent is.</param>
        /// <seealso cref="IDescribable"/>
        public DescribablePair(IDescribable child, IDescribable parent, string parentType)
        {
            mChild = child;
            mParent = parent;
            mParentType = parentType;
        }

        /// <summary>
        /// Gets or sets a reference to a parent item.
        /// </summary>
        public IDescribable Parent
        {
            get { return mParent; }
            set { mParent = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating the type of parent.
        /// </summary>
        public string ParentType
        {
            get { return mParentType; }
            set { mParentType = value; }
        }

        /// <summary>
        /// Gets or sets a reference to a child item.
        /// </summary>
        public IDescribable Child
        {
            get { return mChild; }
            set { mChild = value; }
        }

        /// <summary>
        /// Gets the pair's formatted name made from the child item name and the parent item name.
        /// </summary>
        public string Name
        {
            get
            {
                // Shown in the duplicate prompt of RemapTo; a child named Intro under a parent
                // named Chapter 1 gives Intro (Chapter 1).
                string name = mChild.Name;
                // A parentless pair shows only the child's name.
                if (mParent != null)
                {
                    name = name + " (" + mParent.Name + ")";
                }
                return name;
            }
        }
    }
}
