using PelsaVel.Mathe.GrundElemente;

namespace PelsaVel.Mathe.Transformationen.Koordinatentransformationen.Extension
{
  public static class TransformationsParameterExtension
  {
    /// <summary>
    /// The parameters of the way back, from target to source: centre moved by the translation,
    /// translation and angles negated, the scale inverted, source and target swapped, and
    /// IsInverted toggled. Exact for 2D and 2.5D; for 3D the angles are negated in the same
    /// order, which holds for the small angles of the 3D fit.
    /// </summary>
    public static TransformationsParameter Invert(this TransformationsParameter tp)
    {
      return new TransformationsParameter(-tp.bm,
                                          tp.TgtPt,
                                          tp.SrcPt,
                                          1.0 / tp.bq,
                                          new Rotation(new Angle(-tp.br.bi.bc), new Angle(-tp.br.bj.bc), new Angle(-tp.br.bk.bc)),
                                          tp.bs + tp.bm,
                                          !tp.bt,
                                          tp.bu,
                                          tp.bv,
                                          tp.IsValid,
                                          tp.bp);
    }
  }
}
