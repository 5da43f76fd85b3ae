/*
 * Shows a tree of data items as a flat column of clickable node controls inside a scrolling
 * backdrop. AddNode wraps each data object in a node of the configurable NodeType, either as a
 * root or under the node found for its parent data. Initialize then walks all nodes depth-first
 * with TreeViewNodeIterator, stacks them top to bottom, indents each by its depth and sizes the
 * scroll area to fit. Clicks on any node go to the INodeSelected handler. Nodes are laid out only
 * when Initialize is called after they are added.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

namespace quavono
{

	//======================================================================================
	public class TreeView : Container {
		/// <summary>
		/// Left offset added per tree level; a node at level 2 sits at 32.
		/// </summary>
		public const int DefaultIndent = 16;

		//--------------------------------------------------------------------------------
		private Type _NodeType;
		private TreeViewNodeCollection _RootNodes;
		private ScrollBox _ScrollBox;
		private Container _BackDrop; 
		/// <summary>
		/// Receives node clicks; while null, clicks are ignored.
		/// </summary>
		private INodeSelected _INodeSelected;
		
		//--------------------------------------------------------------------------------
		public TreeView() {
			_NodeType = typeof(TreeViewNode);
			_RootNodes = new TreeViewNodeCollection();
			_ScrollBox = new ScrollBox();
			// The scroll box stretches with the tree, and the backdrop inside its pan holds every
			// node.
			_ScrollBox.Parent = this;
			_ScrollBox.Bounds.Size = Bounds.Size;
			_ScrollBox.Stretcher.Width = true;
			_ScrollBox.Stretcher.Height = true;
			_BackDrop = new Container();
			// Nodes at every depth become children of this backdrop; the nesting lives only in the
			// node collections.
			_BackDrop.Parent = _ScrollBox.Pan;
			_BackDrop.Scroller.ScrollFlags = ScrollFlags.Both;
			_BackDrop.Bounds.Size = _ScrollBox.Bounds.Size;
			_BackDrop.Stretcher.Width = true;
			_BackDrop.Stretcher.Height = true;
		}

		//--------------------------------------------------------------------------------
		private void ehNodeClick(Control aControl) {
			if (_INodeSelected != null) {
				// The cast holds because AddNode attaches this handler only to nodes.
				TreeViewNode zNode = (TreeViewNode)aControl;
				_INodeSelected.NodeSelected(zNode);
			}
		}

		//--------------------------------------------------------------------------------
		public void Initialize() {
			TreeViewNodeIterator zIterator = new TreeViewNodeIterator(_RootNodes, 0);
			// Example with default heights of 20: a root, its child, then a second root get tops
			// 0, 20, 40 and lefts 0, 16, 0.
			int zNextTop = 0;
			while(zIterator.Next()) {
				TreeViewNode zNode = zIterator.Current;
				int zLeft = zIterator.Level * DefaultIndent;
				zNode.Bounds.Top = zNextTop;
				zNode.Bounds.Left = zLeft;
				// The width reaches the right edge of the text as drawn and does not include the indent.
				TextMetric zMetric = TextRuler.Measure(zNode.ToString(), TackleBox.Fonts.Font);
				// Example: a drawing offset of 2 and a text width of 50 give a width of 52.
				zNode.Bounds.Width = zMetric.DrawStringOffset.X + zMetric.Size.Width;
				zNextTop += zNode.Bounds.Height;
			}
			// The height is the sum of node heights, while the width stays the tree's own width,
			// so nodes reaching past it do not widen the scroll area.
			Size zSize = new Size(Bounds.Width, zNextTop);
			_BackDrop.Bounds.Size = zSize;
			_ScrollBox.Initialize(zSize);
		}

		//--------------------------------------------------------------------------------
		public override void Paint(System.Drawing.Graphics aGraphics) {
			base.Paint(aGraphics);
			// The fill runs after base.Paint, so the dark background is drawn over whatever
			// base.Paint draws.
			aGraphics.FillRectangle(SystemBrushes.ControlDark, Bounds.AsZeroBasisRectangle);
		}
		
		//--------------------------------------------------------------------------------
		public void AddNode(object aParentData, object aData) {
			if (aParentData == null) {
				object[] zArgs = new object[] {aData}; 
				// NodeType needs a public constructor taking one object and must derive from
				// TreeViewNode, or creation or the cast throws.
				TreeViewNode zNode = (TreeViewNode)Activator.CreateInstance(_NodeType, zArgs);
				zNode.Parent = _BackDrop;
				zNode.Click += new ClickDelegate(ehNodeClick);
				_RootNodes.Add(zNode);
			} else {
				// Find compares Data by reference, so the parent must be the same object passed
				// earlier; boxed values that are equal in value do not match.
				TreeViewNode zParentNode = Find(aParentData);
				if (zParentNode == null) {
					throw (new Exception(GetType().Name + String.Format(".AddNode(): Node not found for {0}.", aParentData)));
				}
				object[] zArgs = new object[] {aData}; 
				TreeViewNode zNode = (TreeViewNode)Activator.CreateInstance(_NodeType, zArgs);
				// Setting ParentNode adds the node to its parent's Nodes and gives it the parent's
				// control parent, the backdrop; it is not added to _RootNodes.
				zNode.ParentNode = zParentNode;
				zNode.Click += new ClickDelegate(ehNodeClick);
			}
		}

		//--------------------------------------------------------------------------------
		public void Clear() {
			TreeViewNodeIterator zIterator = new TreeViewNodeIterator(_RootNodes, 0);
			while(zIterator.Next()) {
				TreeViewNode zNode = zIterator.Current;
				// Every node at every depth is detached from the backdrop before the root list is
				// emptied.
				zNode.Parent = null;
			}
			_RootNodes.Clear();
		}

		//--------------------------------------------------------------------------------
		public TreeViewNode Find(object aData) {
			TreeViewNode zResult = null;
			TreeViewNodeIterator zIterator = new TreeViewNodeIterator(_RootNodes, 0);
			// Returns the first match in depth-first order and stops once one is found; null if
			// nothing matches.
			while(zIterator.Next() && zResult == null) {
				if (zIterator.Current.Data == aData) {
					if (zResult == null) {
						zResult = zIterator.Current;
					}
				}
			}
			return zResult;
		}

		//--------------------------------------------------------------------------------
		public Type NodeType {
			// Only AddNode calls made after the change use the new type.
			get {return _NodeType;}
			set {_NodeType = value;}
		}

		//--------------------------------------------------------------------------------
		public INodeSelected INodeSelected {
			get {return _INodeSelected;}
			set {_INodeSelected = value;}
		}
	}

	//======================================================================================
	public class TreeViewNode : Control {
		public const int DefaultHeight = 20;
		private object _Data;
		private TreeViewNode _ParentNode;
		private TreeViewNodeCollection _Nodes;
		private TreeViewNodeColors _Colors;
		private Font _Font;

		//--------------------------------------------------------------------------------
		public TreeViewNode(object aData) {
			_Data = aData;
			_Nodes = new TreeViewNodeCollection();
			// Initialize stacks nodes using this height unless it is changed.
			Bounds.Height = DefaultHeight;
			Clicker.Enabled = true; 
			_Font = TackleBox.Fonts.Font;
			_Colors = new TreeViewNodeColors();
			// Any change to the node's colors raises the node's own Changed.
			_Colors.Changed += new ControlColorsChangedDelegate(ColorsChangedHandler);
		}

		//--------------------------------------------------------------------------------
		private void ColorsChangedHandler() {
			TriggerChanged();
		}

		//--------------------------------------------------------------------------------
		public TreeViewNodeColors Colors {
			get {return _Colors;}
			set {
				if (value == null) {
					throw (new Exception(GetType().FullName + ".set_Colors(): value is null."));
				}
				// Copies into the existing colors object instead of replacing it, so the Changed
				// subscription made in the constructor stays attached.
				_Colors.Copy(value);
			}
		}

		//--------------------------------------------------------------------------------
		public override string ToString() {
			// Throws if the node was created with null data.
			return _Data.ToString();
		}
		
		//--------------------------------------------------------------------------------
		public TreeViewNode ParentNode {
			get {return _ParentNode;}
			set {
				// A move detaches the node from its control parent and from the old parent's
				// Nodes, then attaches it under the new one; setting null leaves it detached. If
				// the new parent node has no control parent yet, this node gets none either.
				if (_ParentNode != null) {
					Parent = null;
					_ParentNode.Nodes.Remove(this);
				}
				_ParentNode = value;
				if (_ParentNode != null) {
					Parent = _ParentNode.Parent;
					_ParentNode.Nodes.Add(this);
				}
			}
		}

		//--------------------------------------------------------------------------------
		public object Data {
			get {return _Data;}
		}
		
		//--------------------------------------------------------------------------------
		public Font Font {
			get {return _Font;}
		}
		
		//--------------------------------------------------------------------------------
		public TreeViewNodeCollection Nodes {
			get {return _Nodes;}
		}

		//--------------------------------------------------------------------------------
		public string Text {
			get {return _Data.ToString();}
		}

		//--------------------------------------------------------------------------------
		public event ClickDelegate Click {
			// Subscribers are attached directly to the clicker's click cycle.
			add {Clicker.Cycle.Click += value;}
			remove {Clicker.Cycle.Click -= value;}
		}
	}

	//======================================================================================
	public class TreeViewNodeCollection : CollectionBase {
		//--------------------------------------------------------------------------------
		public void Add(TreeViewNode aNode) {
			// Duplicates are rejected, so a node appears at most once in a collection.
			if (InnerList.Contains(aNode)) {
				throw (new Exception(GetType()+String.Format(".Add(): {0} already in collection.", aNode)));
			}
			InnerList.Add(aNode);
		}
		
		//--------------------------------------------------------------------------------
		public void Insert(int aIndex, TreeViewNode aNode) {
			if (InnerList.Contains(aNode)) {
				throw (new Exception(GetType()+String.Format(".Insert(): {0} already in collection.", aNode)));
			}
			InnerList.Insert(aIndex, aNode);
		}
		
		//--------------------------------------------------------------------------------
		public void Remove(TreeViewNode aNode) {
			if (!InnerList.Contains(aNode)) {
				throw (new Exception(GetType()+String.Format(".Remove(): {0} not in collection.", aNode)));
			}
			InnerList.Remove(aNode);
		}

		//--------------------------------------------------------------------------------
		public TreeViewNode this[int aIndex] {
			get {return (TreeViewNode)InnerList[aIndex];}
		}

	}

	//======================================================================================
	public class TreeViewNodeIterator {
		/// <summary>
		/// The collection this iterator walks: the tree's roots or one node's children.
		/// </summary>
		private TreeViewNodeCollection _RootNodes;
		private TreeViewNode _Current;
		private int _CurrentIndex;
		/// <summary>
		/// Walks the children of _Current. It is created when a node is returned and dropped when
		/// exhausted, which gives a depth-first pre-order.
		/// </summary>
		private TreeViewNodeIterator _ChildIterator;
		private int _Level;
		/// <summary>
		/// True while the last node returned came from the child iterator, so Level reports that
		/// deeper node's depth.
		/// </summary>
		private bool _ChildIteratorActive;

		//--------------------------------------------------------------------------------
		public TreeViewNodeIterator(TreeViewNodeCollection aNodes, int aLevel) {
			_RootNodes = aNodes;
			_Level = aLevel;
		}
		
		//--------------------------------------------------------------------------------
		public int CalculateLevel(int aLevel) {
			aLevel ++;
			if (_ChildIterator != null) {
				_ChildIterator.CalculateLevel(aLevel);
			}
			return aLevel;
		}
		
		//--------------------------------------------------------------------------------
		public bool Next() {
			// First tries to advance inside the current node's subtree; only when that subtree is
			// exhausted does it move on in its own collection.
			if (_ChildIterator != null) {
				if (_ChildIterator.Next()) {
					_Current = _ChildIterator.Current;
					_ChildIteratorActive = true;
				} else {
					_ChildIterator = null;
					_ChildIteratorActive = false;
				}
			}
			if (_ChildIterator == null) {
				if (_CurrentIndex < _RootNodes.Count) {
					_Current = _RootNodes[_CurrentIndex];
					// Every returned node gets a child iterator one level deeper, even with no
					// children; an empty one simply ends on the next call.
					_ChildIterator = new TreeViewNodeIterator(_Current.Nodes, _Level + 1);
					_CurrentIndex ++;
					return true;
				} else {
					return false;
				}
			}
			// Reached when the child iterator returned a descendant.
			return true;
		}

		public TreeViewNode Current {
			get {return _Current;}
		}
			
		public int Level {
			get {
				if (_ChildIteratorActive) {
					// Recurses down the active chain, so any depth of nesting reports the right
					// level.
					return _ChildIterator.Level;
				} 
				return _Level;
			}
		}
	}
}
