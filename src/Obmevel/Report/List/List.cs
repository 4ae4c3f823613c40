/*
 * Lays out a report list into a child projection composition each time Measure is called, resuming
 * at the item where the previous call stopped. Items are measured in order inside that
 * composition. _marker holds the next item to place, so a list split across scenes continues on
 * the following call. Save, Restore, Discard and Reset forward to every item and keep _marker in
 * step, so the list rolls back together with its items. Process visits the list, then each item,
 * then exits.
 */
using System;

using Obmevel.Graphics;
using Obmevel.Report.Projection;

namespace Obmevel.Report.List
{
	/// <summary>
	/// Report List.
	/// </summary>

	internal class List : Element, IList, IChain
    {
        /// <summary>
        /// When set, Measure places the list at this offset and angle instead of below the parent's
        /// placed content. It is set only through the second constructor.
        /// </summary>
        private Location _location;

        private Width _width;

        private Spacings _spacings;

        private Bullets _bullets;

        private float _indent;

        /// <summary>
        /// Vertical gap that Measure adds between consecutive items. It defaults to 5.
        /// </summary>
        private float _interval;

        private bool _keepSolid;
        private bool _keepWithNext;

        private ItemCollection _items;

        /// <summary>
        /// Index of the first item not yet fully placed. Measure starts from it and stores where it
        /// stopped, and Reset sets it back to 0.
        /// </summary>
        private int _marker;

        /// <summary>
        /// Copy of _marker taken by Save and put back by Restore.
        /// </summary>
        private int _savedMarker;

        public List(Report report) : base(report)
		{
            _width = new Width();
            _spacings = new Spacings();
            _bullets = new Bullets(BulletType.Circle, Obmevel.Report.Text.Text.DefaultStyle);
            _indent = 20.0f;
            _interval = 5.0f;
            
            _items = new ItemCollection();
		}

        /// <summary>
        /// A list built this way is positioned absolutely: Measure offsets it from the scene origin
        /// and does not advance the parent's ActiveHeight.
        /// </summary>
        public List(Report report, Location location) : this(report)
        {
            _location = location;
        }

        public Location Location
        {
            get
            {
                return _location;
            }
        }

        public Width Width
        {
            get
            {
                return _width;
            }
            set
            {
                if(value == null)
                {
                    throw new ArgumentNullException();
                }
                
                _width = value;
            }
        }

        public Spacings Spacings
        {
            get
            {
                return _spacings;
            }
            set
            {
                if(value == null)
                {
                    throw new ArgumentNullException();
                }
                
                _spacings = value;
            }
        }

        public Bullets Bullets
        {
            get
            {
                return _bullets;
            }
            set
            {
                if(value == null)
                {
                    throw new ArgumentNullException();
                }
                
                _bullets = value;
            }
        }

        public float Indent
        {
            get
            {
                return _indent;
            }
            set
            {
                _indent = value;
            }
        }
  
        public float Interval
        {
            get
            {
                return _interval;
            }
            set
            {
                _interval = value;
            }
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

        public bool KeepWithNext
        {
            get
            {
                return _keepWithNext;
            }
            set
            {
                _keepWithNext = value;
            }
        }

        public ItemCollection Items
        {
            get
            {
                return _items;
            }
        }

        /// <summary>
        /// Each new item is bound to this list and appended after any existing items, including
        /// items already measured.
        /// </summary>
        public IItem AddItem()
        {
            Item item = new Item(_report, this);

            _items.Add(item);

            return item;
        }

        /// <summary>
        /// Does nothing when the list is empty.
        /// </summary>
        public void RemoveLastItem()
        {
            if(_items.Count > 0)
            {
                _items.RemoveAt(_items.Count - 1);
            }
        }

        public void RemoveAllItems()
        {
            _items.Clear();
        }

		/// <summary>
		/// Returns All when every remaining item fit, and Some when it stopped partway. Returns
		/// None when nothing from _marker could be placed, or when KeepSolid forbids a split.
		/// </summary>
		public override MeasureResult Measure(Composition composition, IGraphics graphics)
		{
            float width = 0.0f;

            // Default fills the parent scene width minus the left and right spacings. Relative
            // takes a percentage of that, e.g. scene 500, spacings 20 and 30 and value 50 give
            // (500-50)*50/100 = 225. Direct uses its value as given.
            switch(_width.Type)
            {
                case WidthType.Default:
                    width = composition.Scene.Width - _spacings.Left - _spacings.Right;
                    break;

                case WidthType.Direct:
                    width = (((DirectWidth)_width).Value);
                    break;
                
                case WidthType.Relative:
                    width = (((composition.Scene.Width - _spacings.Left - _spacings.Right) * ((RelativeWidth)_width).Value) / 100.0f);
                    break;
            }
            
            // Spacings wider than the scene would make the width negative, so it is clamped to 0.
            if(width < 0.0f)
            {
                width = 0.0f;
            }

			// The available height is what remains in the parent minus the top and bottom
			// spacings, clamped to 0 below.
			float height = composition.ResidualHeight - _spacings.Top - _spacings.Bottom;

			if(height < 0.0f)
			{
				height = 0.0f;
			}

            Projection.Composition content = new Projection.Composition();
			
            content.Parent = composition;
			
            content.Left = composition.Scene.Left;
			
            content.Top = composition.Scene.Top;
			
            content.Width = width;
			
            content.Height = height;
			
            content.Spacings = _spacings;

            // An absolute list adds its location to the scene origin. A flowed list starts below
            // the parent's ActiveHeight, inset by its spacings.
            if(_location != null)
            {
                content.Left += _location.Left;
                content.Top += _location.Top;

                content.Angle = _location.Angle;
            }
            else
            {
                content.Left += _spacings.Left;
                content.Top += composition.ActiveHeight + _spacings.Top;
            }

			// ResetScene runs once the bounds are set. It runs again after the height is trimmed
			// below.
			content.ResetScene();			

			int i = _marker;

			int count = _items.Count;

            // unkeepIndex marks the first item of the current run of KeepWithNext items, and
            // unkeepMarker holds the composition state before that item, so the whole run can be
            // rolled back together.
            int unkeepIndex = -1;            
            Composition.Marker unkeepMarker = null;

			while (i < count)
			{
				Item item = _items[i];

                if(item.KeepWithNext && unkeepIndex == -1)
                {
                    unkeepIndex = i;
                    unkeepMarker = Composition.Mark(content);
                }

				MeasureResult result = item.Measure(content, graphics);

				if(result != MeasureResult.All) 
				{
					// With KeepSolid, every item measured in this call is reset and _marker is
					// left unchanged. The whole remainder therefore starts again on the next call.
					if(_keepSolid)
					{
						int k = _marker;

						while(k <= i)
						{
							_items[k++].Reset();
						}

						return MeasureResult.None;
					}
					
                    // If the first item of this call places nothing, the list reports None and
                    // adds no content.
                    if(i == _marker && result == MeasureResult.None)
                    {
                        return MeasureResult.None;
                    }

                    // A break inside a KeepWithNext run resets and rolls back the whole run. For
                    // example, items 3 and 4 keep with next and item 5 places nothing: items 3 to
                    // 5 are reset, i becomes 3, and the next call starts at item 3.
                    if(unkeepIndex >= 0 && (item.KeepWithNext || result == MeasureResult.None))
                    {
                        int j = unkeepIndex;

                        while(j <= i)
                        {
                            _items[j++].Reset();
                        }

                        i = unkeepIndex;

                        // If the run began at _marker, this call keeps nothing, so None is
                        // returned.
                        if(i == _marker)
                        {
                            return MeasureResult.None;
                        }

                        unkeepIndex = -1;

                        Composition.Rollback(content, unkeepMarker);
                    }

					break;
				}

				i++;

				// The interval is added only between items, never after the last one.
				if(i < count)
				{
					content.ActiveHeight += _interval;
				}

                // A run ends at the first placed item that does not keep with the next one.
                if(!item.KeepWithNext)
                {
                    unkeepIndex = -1;
                }
			}

			// Unused height is cut off, so the composition is only as tall as what was placed.
			if(content.ResidualHeight > 0)
			{
				content.Height = content.Height - content.ResidualHeight;
			}

			content.ResetScene();

			composition.Content.Add(content);

			// _area keeps only the first composition this list produced.
			if(_area == null) _area = content;

            // Only a flowed list advances the parent, by its content height plus the top and
            // bottom spacings.
            if(_location == null)
            {
                composition.ActiveHeight += (content.Height + _spacings.Top + _spacings.Bottom);
            }

			_marker = i;

			if (i < count) 
			{
				return MeasureResult.Some;
			}
			else
			{
				return MeasureResult.All;
			}
		}

		/// <summary>
		/// Snapshots every item and the marker so that Restore can return the list to this point of
		/// the layout.
		/// </summary>
		public override void Save()
		{
            foreach(Item item in _items)
            {
                item.Save();
            }

			_savedMarker = _marker;

			base.Save();
		}

		public override void Restore()
		{
            foreach(Item item in _items)
            {
                item.Restore();
            }

            _marker = _savedMarker;

			base.Restore();
		}
        
		/// <summary>
		/// Unlike Restore and Reset, Discard leaves _marker as it is.
		/// </summary>
		public override void Discard()
		{
            foreach(Item item in _items)
            {
                item.Discard();
            }

			base.Discard();
		}

		/// <summary>
		/// Resets every item and sends the cursor back to the first item, so the next Measure lays
		/// out the list from the start.
		/// </summary>
		public override void Reset()
		{
            foreach(Item item in _items)
            {
                item.Reset();
            }

            _marker = 0;
            
			base.Reset();
		}

		public override void Process(Visitor visitor)
		{
			visitor.Process(this);		

            foreach(Item item in _items)
            {
                item.Process(visitor);
            }
            
			visitor.Exit(this);
		}
	}
}
