/*
 * Subclasses ENZ, passing V to its base with fixed arguments 0 and false, and overrides EKZ with
 * an empty body.
 */
using System;

namespace A
{
public class YGM : ENZ 
{
public YGM(GLM V): base(V,0,false)
{
}
protected override void EKZ(Boolean V)
{
}
}
}
