/*
 * Abstract base for PDF shading objects whose only state is an anti-alias flag, read and written
 * through AntiAlias.
 */
using System;
using Obmevel.Graphics;

namespace Obmevel.PDF
{
  internal abstract class Shading: Object
  {
    #region Constructors

    protected Shading()
    {
    }
    #endregion
    
    #region Public Properties

    public bool AntiAlias
		{
			get{ return _antiAlias; }
			set{ _antiAlias = value; }
		}
		#endregion

    #region Fields
    
    protected bool _antiAlias;
    #endregion 
  }
}
