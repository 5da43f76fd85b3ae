/*
 * Keeps a target control tree in step with a source tree. The constructor subscribes to the
 * source's Changed event and, when the source has children, to its child-added and child-removed
 * events. It then clones every existing child under the target, each with its own nested mirror,
 * so the whole subtree is covered recursively. A source change copies the source onto the target,
 * while added and removed children create or tear down the matching clone and mirror. Detach and
 * Clear undo the subscriptions.
 */
namespace quavono
{
	/// <summary>
	/// Summary description for ControlMirror.
	/// </summary>
	public class ControlMirror
	{
		private Control					_SourceControl;
		private Control					_TargetControl;
		private ControlMirrorCollection	_Mirrors;

		public ControlMirror( Control aSource, Control aTarget )
		{
			_Mirrors = new ControlMirrorCollection();
			_SourceControl = aSource;
			_TargetControl = aTarget;
			Attach();
			CloneChildren( _SourceControl );
		}

		private void Attach()
		{
			if( _SourceControl is IChildren )
			{
				((IChildren) _SourceControl).Children.AfterChildAdded += new AfterChildAddedDelegate( SourceControlChildAddedHandler );
				((IChildren) _SourceControl).Children.AfterChildRemoved += new AfterChildRemovedDelegate( SourceControlChildRemovedHandler );
			}
			_SourceControl.Changed += new ControlChangedDelegate( SourceControlChangedHandler );
		}

		/// <summary>
		/// A new delegate for the same method and instance compares equal to the one added in
		/// Attach, so -= removes it. Nested mirrors are not touched here.
		/// </summary>
		public void Detach()
		{
			if( _SourceControl is IChildren )
			{
				((IChildren) _SourceControl).Children.AfterChildAdded -= new AfterChildAddedDelegate( SourceControlChildAddedHandler );
				((IChildren) _SourceControl).Children.AfterChildRemoved -= new AfterChildRemovedDelegate( SourceControlChildRemovedHandler );
			}
			_SourceControl.Changed -= new ControlChangedDelegate( SourceControlChangedHandler );
		}

		private void CloneChildren( Control aControl )
		{
			if( aControl is IChildren )
			{
				ControlCollection
					lSourceChildren = ((IChildren) aControl).Children.Controls;
				Control
					lTargetChild;
				foreach( Control lSourceChild in lSourceChildren )
				{
					// Each source child gets its own clone parented to the target, and the nested
					// mirror's constructor repeats this for that child's children.
					lTargetChild = lSourceChild.Clone();
                    lTargetChild.Parent = _TargetControl;
					_Mirrors.Add( new ControlMirror( lSourceChild, lTargetChild ) );
				}
			}
		}



		private void SourceControlChangedHandler( Control aControl )
		{
			// The whole source is copied on every change, whatever part of it changed.
			_TargetControl.Copy( _SourceControl );
		}

		private	void SourceControlChildAddedHandler( Control aSourceChild )
		{
			Control		lTargetChild = aSourceChild.Clone();
			lTargetChild.Parent = _TargetControl;
			_Mirrors.Add( new ControlMirror( aSourceChild, lTargetChild ) );
		}

		private void SourceControlChildRemovedHandler( Control aSourceChild )
		{
			// The indexer returns null for an unknown child, so this relies on every source child
			// having a mirror from CloneChildren or from the added handler.
			ControlMirror
				lMirror = _Mirrors[aSourceChild];
			// The clone is unparented first, which takes it out of the target before its mirrors
			// stop listening.
			lMirror.TargetControl.Parent = null;
			ControlMirrorIterator
				lIterator = new ControlMirrorIterator( lMirror );
			while( lIterator.Next() )
			{
				lIterator.Current.Detach();
			}
			_Mirrors.Remove( lMirror );
		}

		public void Clear()
		{
			ControlMirrorIterator
				lIterator = new ControlMirrorIterator( this );
			while( lIterator.Next() )
			{
				lIterator.Current.Detach();
			}
			// Nested mirrors stay in Mirrors but are detached. This mirror's own references are
			// cleared, so SourceControl and TargetControl read null afterwards.
			_SourceControl = null;
			_TargetControl = null;
		}

		#region Properties

			public ControlMirrorCollection Mirrors
			{
				get
				{
					return _Mirrors;
				}
			}

			public Control SourceControl
			{
				get
				{
					return _SourceControl;
				}
			}

			public Control TargetControl
			{
				get
				{
					return _TargetControl;
				}
			}

		#endregion
	}
}
