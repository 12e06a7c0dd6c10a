/*
 * Checks conversion between DateTime and integer day and time counts, starting from a DateTime,
 * from text and back again.
 */
using System;
using Xunit;
using zalviMex;

public class ClarionTests
{
    [Fact]
    public void DataNasTresFormas()
    {
        Assert.Equal(4, Clarion.Data(new DateTime(1801, 1, 1)));
        int natal = Clarion.Data(new DateTime(2020, 12, 25));
        Assert.Equal(natal, Clarion.Data("25/12/2020"));
        // Text with dashes and a trailing time still yields the same day count as the plain date.
        Assert.Equal(natal, Clarion.Data("25-12-2020 10:00"));
        Assert.Equal(new DateTime(2020, 12, 25), Clarion.Data(natal));
    }

    [Fact]
    public void HoraNasTresFormas()
    {
        Assert.Equal(0, Clarion.Hora(new DateTime(1801, 1, 1)));
        // 10:30:45 is 37845 seconds after midnight, and 37845 times 100 plus 1 gives 3784501,
        // while midnight itself gives 0.
        Assert.Equal(3784501, Clarion.Hora(new DateTime(1801, 1, 1, 10, 30, 45)));
        Assert.Equal(new TimeSpan(10, 30, 45), Clarion.Hora(3784501).TimeOfDay);
        Assert.Equal(new TimeSpan(23, 59, 59), Clarion.Hora(Clarion.Hora("23:59:59")).TimeOfDay);
        Assert.Equal(TimeSpan.Zero, Clarion.Hora(0).TimeOfDay);
    }

    [Fact]
    public void HoraDeTextoLeCadaParteNoSeuCampo()
    {
        // Each text part must land in its own field (hours, minutes, seconds), and the seconds may
        // be left out, as in "10:30".
        Assert.Equal(Clarion.Hora(new DateTime(1801, 1, 1, 10, 30, 45)), Clarion.Hora("10:30:45"));
        Assert.Equal(Clarion.Hora(new DateTime(1801, 1, 1, 0, 30, 0)), Clarion.Hora("00:30:00"));
        Assert.Equal(Clarion.Hora(new DateTime(1801, 1, 1, 10, 30, 0)), Clarion.Hora("10:30"));
    }
}
