/*
 * Carries a failure message as a transformation result. Constructing one immediately prints the
 * message, plus a newline, to the current document's command line. The Exception overload uses
 * only the exception's Message.
 */
using System;
using Autodesk.AutoCAD.ApplicationServices;

namespace Helmert.Data
{
  using AcadApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;

  public class TransformationError : ITransformationResult
  {
    public string ErrorMessage { get; }

    public TransformationError(string errorMessage)
    {
      ErrorMessage = errorMessage;

      AcadApp.DocumentManager.CurrentDocument.Editor.WriteMessage(errorMessage + "\n");
    }
    public TransformationError(Exception e) : this(e.Message)
    {
    }
    /// <summary>
    /// Returns just the message, so report text built from results shows the error unchanged.
    /// </summary>
    public override string ToString() => ErrorMessage;
  }
}
