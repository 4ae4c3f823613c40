/*
 * Represents one entry of a report list: a container of child elements that, during layout, places
 * as many children as fit into the current composition and remembers where it stopped so the rest
 * continue on the next page. Add methods append children in display order; Measure may then be
 * called repeatedly, each call resuming from the stored position and returning None, Some or All.
 * Save, Restore, Discard and Reset are forwarded to every child so that trial layouts are undone
 * together with the resume position.
 */
using System;
using Obmevel.Report;
using Obmevel.Report.Projection;
using Obmevel.Report.Projection.List;

namespace Obmevel.Report.List {
    internal class Item : Element, IItem {
        private List _list;
        private ElementCollection _content;
        /// <summary>
        /// When set, the item is placed whole or not at all.
        /// </summary>
        private bool _keepSolid;
        private bool _keepWithNext ;

        private int _marker; // в какой позиции в коллекции находится следующий непомещённый элемент
        /// <summary>
        /// Copy of _marker taken by Save and put back by Restore.
        /// </summary>
        private int _savedMarker;

        public Item(Report report , List list) : base(report) {
            _list = list;
            _content = new ElementCollection();
        }

        public List List {
            get { return _list; }
        }

        public ElementCollection Content {
            get { return _content; }
        }

        public bool KeepSolid {
            get { return _keepSolid; }
            set { _keepSolid = value; }
        }

        public bool KeepWithNext {
            get { return _keepWithNext; }
            set { _keepWithNext = value; }
        }

        public Obmevel.Report.Text.IText AddText() {
            Obmevel.Report.Text.Text cell = new Obmevel.Report.Text.Text(_report);
            _content.Add(cell);
            return cell;
        }

        public IImage AddImage(Obmevel.Graphics.Image image) {
            if (image == null) {
                throw new ArgumentNullException("image");
            }
            Image cell = new Image(_report, image);
            _content.Add(cell);
            return cell;
        }

        public IMetafile AddMetafile(Obmevel.Graphics.Metafile metafile) {
            if (metafile == null) {
                throw new ArgumentNullException("metafile");
            }
            Metafile cell = new Metafile(_report, metafile);
            _content.Add(cell);
            return cell;
        }

        /// <summary>
        /// The factory is looked up by id and then asked to create the extension by id before the
        /// frame is made.
        /// </summary>
        public IFrame AddFrame(string factoryId, string extensionId) {
            if (factoryId == null) {
                throw new ArgumentNullException("factoryId");
            }
            if (extensionId == null) {
                throw new ArgumentNullException("extensionId");
            }
            IExtensionFactory factory = _report.GetExtensionFactory(factoryId);
            IExtension extension = factory.CreateExtension(extensionId);
            Frame cell = new Frame(_report, extension);
            _content.Add(cell);
            return cell;
        }

        public IGroup AddGroup() {
            Group cell = new Group(_report);
            _content.Add(cell);
            return cell;
        }

        public Obmevel.Report.Grid.IGrid AddGrid() {
            Obmevel.Report.Grid.Grid cell = new Obmevel.Report.Grid.Grid(_report);
            _content.Add(cell);
            return cell;
        }

        public IList AddList() {
            List cell = new List(_report);
            _content.Add(cell);
            return cell;
        }

        public Obmevel.Report.Tree.ITree AddTree() {
            Obmevel.Report.Tree.Tree cell = new Obmevel.Report.Tree.Tree(_report);
            _content.Add(cell);
            return cell;
        }

        public Obmevel.Report.Flow.IFlow AddFlow() {
            Obmevel.Report.Flow.Flow cell = new Obmevel.Report.Flow.Flow(_report);
            _content.Add(cell);
            return cell;
        }

        public ISite AddSite() {
            Site cell = new Site(_report);
            _content.Add(cell);
            return cell;
        }

        public ICanvas AddCanvas() {
            Canvas cell = new Canvas(_report);
            _content.Add(cell);
            return cell;
        }

        public IPageNumber AddPageNumber() {
            PageNumber cell = new PageNumber(_report);
            _content.Add(cell);
            return cell;
        }

        public IPageReference AddPageReference(string reference) {
            if (reference == null) {
                throw new ArgumentNullException("reference");
            }
            PageReference cell = new PageReference(_report, reference);
            _content.Add(cell);
            return cell;
        }

		public void AddPageBreak() {
			_content.Add(new PageBreak(_report));
		}

        /// <summary>
        /// Does nothing on an empty item.
        /// </summary>
        public void RemoveLastElement() {
            if (_content.Count > 0) {
                _content.RemoveAt(_content.Count - 1);
            }
        }

        public void RemoveAllElements() {
            _content.Clear();
        }

        /// <summary>
        /// Builds a projection area starting at the composition's current filled height and
        /// spanning all its remaining height, measures children into it from _marker, then shrinks
        /// the area to what was used and appends it to the composition.
        /// </summary>
        public override MeasureResult Measure(Composition composition, Obmevel.Graphics.IGraphics graphics) {
            Obmevel.Report.Projection.List.Item item = new Obmevel.Report.Projection.List.Item(this);
            item.Parent = composition;
            item.Left = composition.Scene.Left;
            item.Top = composition.Scene.Top + composition.ActiveHeight;
            item.Width = composition.Scene.Width;
            item.Height = composition.ResidualHeight;
            item.ResetScene();

            int marker = _marker;
            int count = _content.Count;
            // keepIndex and keepMarker record where a run of KeepWithNext elements began, so the
            // run can be moved as a unit when it cannot finish on this page.
            int keepIndex = -1;
            Composition.Marker keepMarker = null;
            while (marker < count) {
                Element element = _content[marker];
                if (element is IChain && ((IChain)element).KeepWithNext & keepIndex == -1) {
                    keepIndex = marker;
                    // The mark is taken before the run's first element is measured, so Rollback
                    // can undo all of the run's output.
                    keepMarker = Composition.Mark(item);
                }
                MeasureResult result = element.Measure(item, graphics);
                if (result != MeasureResult.All) { // результат MeasureResult.Some или MeasureResult.None
                    // With KeepSolid, every child measured in this pass is reset and None is
                    // returned, so nothing of the item is placed here and its position stays
                    // unchanged.
                    if (_keepSolid) {
                        for (int i = _marker; i <= marker; i++) {
                            _content[i].Reset();
                        }
                        return MeasureResult.None;
                    }
                    if (marker == _marker && result == MeasureResult.None) {
                        return MeasureResult.None;
                    }
                    if (keepIndex >= 0 && ((element is IChain && ((IChain)element).KeepWithNext) ||
                                            result == MeasureResult.None)) {
                        // The run is reset and measuring stops just before it; if the run began at
                        // the first element tried in this call, None is returned so the whole item
                        // moves on, otherwise the composition is rolled back to the mark.
                        for (int i = keepIndex; i <= marker; i++) {
                            _content[i].Reset();
                        }
                        marker = keepIndex;
                        if (marker == _marker) {
                            return MeasureResult.None;
                        }
                        keepIndex = -1;
                        Composition.Rollback(item, keepMarker);
                    }
                    break;
               }
               marker++;
                // A run ends at the first element without KeepWithNext.
                if (!(element is IChain && ((IChain)element).KeepWithNext)) {
                    keepIndex = -1;
                }
            }
            // Cuts the area down by the unused remainder; a 500 high area with 120 left becomes
            // 380 high.
            if (item.ResidualHeight > 0f) {
                item.Height -= item.ResidualHeight;
            }
            item.ResetScene();
            composition.Content.Add(item);
            // Only the first area recorded while _area is empty is kept, and it shows the bullet
            // only when it begins at the first child, so continuation areas on later pages have
            // none.
            if (_area == null) {
                _area = item;
                if (_marker == 0) {
                    item.ShowBullet = true;
                }
            }
            composition.ActiveHeight += item.Height;
            // The new position is stored only here, so a call that returned None earlier left
            // _marker untouched.
            _marker = marker;
            if (marker < count) {
                return MeasureResult.Some;
            }
            return MeasureResult.All;
        }

        /// <summary>
        /// Children are saved along with the marker so a later Restore returns both to the same
        /// point.
        /// </summary>
        public override void Save() {
            foreach (Element element in _content) {
                element.Save();
            }
            _savedMarker = _marker;
            base.Save();
        }

        public override void Restore() {
            foreach (Element element in _content) {
                element.Restore();
            }
            _marker = _savedMarker;
            base.Restore();
        }

        public override void Discard() {
            foreach (Element element in _content) {
                element.Discard();
            }
            base.Discard();
        }

        /// <summary>
        /// Starts the item over from its first child.
        /// </summary>
        public override void Reset() {
            foreach (Element element in _content) {
                element.Reset();
            }
            _marker = 0;
            base.Reset();
        }

        /// <summary>
        /// The visitor sees the item, then each child in order, then Exit for the item.
        /// </summary>
        public override void Process(Visitor visitor) {
            visitor.Process(this);
            foreach (Element element in _content) {
                element.Process(visitor);
            }
            visitor.Exit(this);
        }
    }
}
