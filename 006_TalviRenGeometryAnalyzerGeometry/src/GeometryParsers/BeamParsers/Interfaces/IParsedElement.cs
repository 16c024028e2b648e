/*
 * Declares IParsedElement, a public interface with no members.
 */
namespace TalviRen.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;

public interface IParsedElement
{
}
