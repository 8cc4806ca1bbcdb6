/*
 * Carries one integer sample value.
 */
namespace Ixtetor.Galralin.Reporting.Samples;

public class SampleDto
{
    public int Value { get; set; }
}
