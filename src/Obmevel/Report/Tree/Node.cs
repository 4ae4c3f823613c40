/*
 * Lays out one tree node in two phases: first its own content elements, the caption, then its
 * child nodes indented by the tree's Indent. Each Measure call builds a Projection.Tree.Node and
 * adds it to the parent composition. Two cursors keep progress across calls, _marker1 over the
 * content and _marker2 over the children, so a node split across scenes continues where it
 * stopped. Measure also sets the connector points and the DrawLineA, B and C flags on the
 * projection. Save, Restore, Discard and Reset recurse into content and children and keep both
 * cursors in step, while Process visits the node, its content, then its children.
 */
using System;

using Obmevel.Graphics;
using Obmevel.Report.Projection;
using Obmevel.Report.Projection.Tree;
using Obmevel.Report.Text;

namespace Obmevel.Report.Tree
{
	/// <summary>
	/// Node is a part of tree, that contains another elements and nodes.
	/// </summary>
    
	internal class Node : Element, INode
    {
		/// <summary>
		/// Parent node.
		/// </summary>

        protected Node _parent;

        /// <summary>
        /// When true, a node that cannot be placed completely is reset and reported as None instead
        /// of being split.
        /// </summary>
        protected bool _keepSolid;

		/// <summary>
		/// Content collection.
		/// </summary>

        protected ElementCollection _content;

		/// <summary>
		/// Nodes collection.
		/// </summary>

        protected NodeCollection _nodes;

		/// <summary>
		/// Iterator of content iteration.
		/// </summary>

        protected int _marker1;

		/// <summary>
		/// Iterator of nodes iteration.
		/// </summary>

        protected int _marker2;

        /// <summary>
        /// Copies of the two cursors taken by Save and put back by Restore.
        /// </summary>
        private int _savedMarker1;
        private int _savedMarker2;

		/// <summary>
		/// The parent is what GetTree walks through to reach the owning tree.
		/// </summary>
		public Node(Report report, Node parent) : base(report)
		{
			_parent = parent;
            
            _content = new ElementCollection();
            _nodes = new NodeCollection();
        }

        public bool KeepSolid
        {
            get
            {
                return _keepSolid;
            }
            set
            {
                _keepSolid = value;
            }
        }

		public ElementCollection Content
		{
			get
			{
				return _content;
			}
		}

		public NodeCollection Nodes
		{
			get
			{
				return _nodes;
			}
		}

        /// <summary>
        /// Each Add method creates an element bound to the same report, appends it to the content
        /// after any existing elements, and returns it.
        /// </summary>
        public IText AddText()
        {
            Text.Text text = new Text.Text(_report);

            _content.Add(text);

            return text;
        }

        public IImage AddImage(Graphics.Image image)
        {
            if(image == null)
			{
				throw new ArgumentNullException("image");
			}

            Image img = new Image(_report, image);

            _content.Add(img);

            return img;
        }

        public IMetafile AddMetafile(Graphics.Metafile metafile)
        {
            if(metafile == null)
			{
				throw new ArgumentNullException("metafile");
			}

            Metafile metf = new Metafile(_report, metafile);

            _content.Add(metf);

            return metf;
        }

        public IFrame AddFrame(string factoryId, string extensionId)
        {
            if(factoryId == null)
            {
                throw new ArgumentNullException("factoryId");
            }

            if(extensionId == null)
            {
                throw new ArgumentNullException("extensionId");
            }

            // The factory is looked up on the report by id, and that factory creates the
            // extension.
            IExtensionFactory factory = _report.GetExtensionFactory(factoryId);
            IExtension extension = factory.CreateExtension(extensionId);

            Frame frame = new Frame(_report, extension);

            _content.Add(frame);

            return frame;
        }

        public IGroup AddGroup()
        {
            Group group = new Group(_report);

            _content.Add(group);

            return group;
        }

        public Grid.IGrid AddGrid()
        {
            Grid.Grid grid = new Grid.Grid(_report);

            _content.Add(grid);

            return grid;
        }

        public List.IList AddList()
        {
            List.List list = new List.List(_report);

            _content.Add(list);

            return list;
        }

        public ITree AddTree()
        {
            Tree tree = new Tree(_report);

            _content.Add(tree);

            return tree;
        }

        public Flow.IFlow AddFlow()
        {
            Flow.Flow flow = new Flow.Flow(_report);

            _content.Add(flow);

            return flow;
        }

        public ISite AddSite()
        {
            Site site = new Site(_report);

            _content.Add(site);

            return site;
        }

        public ICanvas AddCanvas()
        {
            Canvas canvas = new Canvas(_report);

            _content.Add(canvas);

            return canvas;
        }

        public IPageNumber AddPageNumber()
        {
            PageNumber pageNumber = new PageNumber(_report);

            _content.Add(pageNumber);

            return pageNumber;
        }

        public IPageReference AddPageReference(string reference)
        {
            if(reference == null)
            {
                throw new ArgumentNullException("reference");
            }

            PageReference pageReference = new PageReference(_report, reference);

            _content.Add(pageReference);
    
            return pageReference;
        }

        public void AddPageBreak()
        {
            _content.Add(new PageBreak(_report));
        }

        /// <summary>
        /// Child nodes go into a collection separate from the content, and each one gets this node
        /// as its parent.
        /// </summary>
        public INode AddNode()
        {
            Node node = new Node(_report, this);

            _nodes.Add(node);

            return node;
        }

        /// <summary>
        /// Does nothing when there is no content.
        /// </summary>
        public void RemoveLastElement()
        {
            if(_content.Count > 0)
            {
                _content.RemoveAt(_content.Count - 1);
            }
        }

        public void RemoveAllElements()
        {
            _content.Clear();
        }

        public void RemoveLastNode()
        {
            if(_nodes.Count > 0)
            {
                _nodes.RemoveAt(_nodes.Count - 1);
            }
        }

        public void RemoveAllNodes()
        {
            _nodes.Clear();
        }

        /// <summary>
        /// Asks the parent, so the walk ends at an override of this method. The base version needs
        /// a non-null parent.
        /// </summary>
        public virtual Tree GetTree()
        {
            return _parent.GetTree();
        }

        /// <summary>
        /// True once every content element has been fully placed. Measure checks it on the last
        /// pending child to decide line C.
        /// </summary>
        public bool CaptionMeasured
        {
            get
            {
                return _marker1 == _content.Count;
            }
        }

		/// <summary>
		/// Returns None when nothing could be placed or KeepSolid forbids a split, Some when the
		/// caption or the children stopped partway, and All when everything fit.
		/// </summary>
		public override MeasureResult Measure(Composition composition, IGraphics graphics)
		{
            Tree tree = GetTree();

            Projection.Tree.Node node;
            
            int i = _marker1;
            
            node = new Projection.Tree.Node(this);
            
            node.Parent = composition;
            
            node.Left = composition.Scene.Left;
            // The projection spans the full scene width, starts below what the parent has already
            // placed, and takes all of the remaining height.
            node.Top = composition.Scene.Top + composition.ActiveHeight;
            node.Width = composition.Scene.Width;
            node.Height = composition.ResidualHeight;

            node.ResetScene();

            // i2 walks the content, while i keeps the starting index so that this call's work can
            // be undone.
            int i2 = _marker1;

            int count1 = _content.Count;
            
            int unkeepIndex = -1;
            Composition.Marker unkeepMarker = null;

            while(i2 < count1)
            {
                Element element = _content[i2];

                // Only IChain elements can keep with the next element, and a run begins at the
                // first one of them.
                if((element is IChain) && ((IChain)element).KeepWithNext && unkeepIndex == -1)
                {
                    unkeepIndex = i2;
                    unkeepMarker = Composition.Mark(node);
                }

                MeasureResult result = element.Measure(node, graphics);
                
                if(result != MeasureResult.All)
                {
                    // With KeepSolid, all content tried in this call is reset and _marker1 stays
                    // put.
                    if(_keepSolid)
                    {
                        int j = _marker1;

                        while(j <= i2)
                        {
                            _content[j++].Reset();
                        }
                        
                        return MeasureResult.None;
                    }
                    
                    // If the first element of this call places nothing, the node reports None and
                    // adds nothing to the parent.
                    if(i2 == i && result == MeasureResult.None)
                    {
                        return MeasureResult.None;
                    }

                    // Same run handling as in lists: a break inside a KeepWithNext run resets and
                    // rolls back the run. If the run began at this call's start, the result is
                    // None.
                    if(unkeepIndex >= 0 && (((element is IChain) && ((IChain)element).KeepWithNext) || result == MeasureResult.None))
                    {
                        int i3 = unkeepIndex;

                        while(i3 <= i2)
                        {
                            _content[i3++].Reset();
                        }

                        i2 = unkeepIndex;

                        if(i2 == i)
                        {
                            return MeasureResult.None;
                        }

                        unkeepIndex = -1;
						
                        Composition.Rollback(node, unkeepMarker);
                    }

                    break;
                }

                i2++;
                
                // Any element that does not keep with the next one ends the current run.
                if(!(element is IChain) || !((IChain)element).KeepWithNext)
                {
                    unkeepIndex = -1;
                }
            }

            // With no content placed, line B is not drawn.
            if(node.Content.Count == 0)
            {
                node.DrawLineB = false;
            }

            /// Left
            
            float tmpLeft = node.Scene.Left;
            // PointB sits at the left edge halfway down the placed caption, and PointA sits half
            // an indent right at the caption bottom. For example, left 10, ActiveHeight 40 and
            // Indent 20 give B = (10, top+20) and A = (20, top+40).
            float tmpTop = node.Scene.Top + node.ActiveHeight / 2.0f;
            node.PointB = new Point(tmpLeft, tmpTop);
            
            tmpLeft = tmpLeft + tree.Indent / 2.0f;
            tmpTop += node.ActiveHeight / 2.0f;            
            node.PointA = new Point(tmpLeft, tmpTop);

            _marker1 = i2;

            // When the caption did not finish, children are not started. The node is trimmed and
            // added without lines A and C, and Some is returned.
            if(i2 < count1)
            {
                if(node.ResidualHeight > 0)
                {
                    node.Height = node.Height - node.ResidualHeight;
                }

                node.ResetScene();

                node.DrawLineA = false;
                node.DrawLineC = false;

                composition.Content.Add(node);
            
                if(_area == null) _area = node;
                
                composition.ActiveHeight += node.Height;

                return MeasureResult.Some;
            }
            else
            {
                // Children lay out in a scene shifted right and narrowed by Indent, and this is
                // undone after the loop.
                node.Scene.Left = node.Scene.Left + tree.Indent;
                node.Scene.Width = node.Scene.Width - tree.Indent;
            }

            i2 = _marker2;

            int count2 = _nodes.Count;

            // Without children, lines A and C are off. With children following placed content, an
            // Interval gap separates the caption from the first child.
            if(count2 <= 0)
            {
                node.DrawLineA = false;
                node.DrawLineC = false;
            }
            else if(node.Content.Count > 0)
            {
                node.ActiveHeight += tree.Interval;
            }

            while(i2 < count2)
            {
                Node childs = _nodes[i2];
    
                MeasureResult result = childs.Measure(node, graphics);
    
                if(result != MeasureResult.All)
                {
                    // With KeepSolid, the children tried here and the content from i through
                    // _marker1 are reset, and _marker1 goes back to i. The whole node then starts
                    // over on the next call.
                    if(_keepSolid)
                    {
                        int j = _marker2;

                        while(j <= i2)
                        {
                            _nodes[j++].Reset();
                        }

                        j = i;

                        while(j <= _marker1 && j < _content.Count)
                        {
                            _content[j++].Reset();
                        }

                        _marker1 = i;

                        return MeasureResult.None;
                    }

                    // If the first child tried places nothing and no content was placed in this
                    // call, the node is undone and reported as None. If content was placed, the
                    // node is kept with just its caption.
                    if(i2 == _marker2)
                    {
                        if(result == MeasureResult.None)
                        {
                            if(node.Content.Count == 0)
                            {
                                int j = i;

                                while(j <= _marker1 && j < _content.Count)
                                {
                                    _content[j++].Reset();
                                }

                                _marker1 = i;

                                return MeasureResult.None;
                            }
                        }
                    }
                    
                    break;
                }

                i2++;

                // The interval is added only between children, not after the last one.
                if(i2 < count2)
                {
                    node.ActiveHeight += tree.Interval;
                }
            }

            /// Restore

            node.Scene.Left = node.Scene.Left - tree.Indent;
            // Puts the scene back to full width before the height is trimmed and the node is
            // handed to the parent.
            node.Scene.Width = node.Scene.Width + tree.Indent;

            if(node.ResidualHeight > 0)
            {
                node.Height = node.Height - node.ResidualHeight;
            }

            node.ResetScene();
            
            composition.Content.Add(node);
            
            if(_area == null) _area = node;
            
            // The parent advances by the trimmed node height, which covers the caption and the
            // children placed in this call.
            composition.ActiveHeight += node.Height;

            _marker2 = i2;

            if(i2 < count2)
            {
                // When layout stopped at the last child and that child's caption is complete, line
                // C is turned off.
                if(i2 == count2 -1 && _nodes[i2].CaptionMeasured)
                {
                    node.DrawLineC = false;
                }

                return MeasureResult.Some;
            }
            else
            {
                // When all children fit, line C is never drawn.
                node.DrawLineC = false;
                return MeasureResult.All;
            }            
		}

		/// <summary>
		/// Snapshots all content, all child nodes and both cursors, so that Restore can return the
		/// whole subtree to this point.
		/// </summary>
		public override void Save()
		{
            foreach(Element element in _content)
            {
                element.Save();
            }

            foreach(Node node in _nodes)
            {
                node.Save();
            }
            
            _savedMarker1 = _marker1;
            _savedMarker2 = _marker2;

			base.Save();
		}

		public override void Restore()
		{
            foreach(Element element in _content)
            {
                element.Restore();
            }

            foreach(Node node in _nodes)
            {
                node.Restore();
            }

            _marker1 = _savedMarker1;
            _marker2 = _savedMarker2;

			base.Restore();
		}

		public override void Discard()
		{
            foreach(Element element in _content)
            {
                element.Discard();
            }

            foreach(Node node in _nodes)
            {
                node.Discard();
            }

			base.Discard();
		}

		/// <summary>
		/// Clears progress through the whole subtree, so the next Measure starts at the first
		/// content element and the first child.
		/// </summary>
		public override void Reset()
		{
            foreach(Element element in _content)
            {
                element.Reset();
            }

            foreach(Node node in _nodes)
            {
                node.Reset();
            }

            _marker1 = 0;
            _marker2 = 0;

			base.Reset();
		}

		public override void Process(Visitor visitor)
		{
			visitor.Process(this);

			foreach(Element element in _content)
			{
				element.Process(visitor);
			}
            
            foreach(Node node in _nodes)
            {
                node.Process(visitor);
            }

			visitor.Exit(this);
		}
	}
}
