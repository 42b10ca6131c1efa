/*
 * Attribute whose constructor takes one string and keeps nothing of it.
 */
using System;

namespace Helpers
{
public class AssemblyInfoAttribute: Attribute
{
public AssemblyInfoAttribute(String str){}
}
}
