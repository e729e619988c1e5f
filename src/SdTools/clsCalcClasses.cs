using System;
using System.Linq;

namespace SdTools
{
    // Calculator base class - common for all event types
    public class clsCalcItem
    {
        private uint _size;     //in bytes
        private float _interval; //in seconds - an average interval between events

        public clsCalcItem(uint pSize)          // pSize - Event size in bytes 
        {
            Size = pSize;                       // Event size in bytes 
            _interval = 0;                      // average number of seconds between events 
        }

        public virtual uint Size                // Event size in bytes
        {
            get
            {
                return _size;
            }
            set
            {
                // A uint is never negative, so this check always passes and every value is stored.
                if (value >= 0)
                    _size = value;
            }
        }

        public virtual float Interval           // Event interval in seconds
        {
            get
            {
                return _interval;
            }
            set
            {
                // Negative intervals are ignored and the previous value stays.
                if (value >= 0)
                    _interval = value;
            }
        }

        public virtual double SizeBytePerSec    // adds new SizeByteperSec member - calculated by virtual function
        {
            get
            {
                // An interval of zero means no rate is configured, so the rate reads 0 instead of
                // dividing by zero.
                if (_interval > 0)              // devision by zero check
                    return Math.Ceiling((double)Size / (double)Interval);                // calculations with rounding up to closest integer
                else
                    return 0;
            }
        }

        public virtual double FixedSize         // vuirtual 
        {
            get
            {
                return 0;
            }
        }

        public virtual bool IsFixed             // virtual
        {
            get
            {
                return false;
            }
            set
            {
                // do nothing beacse it is virtual and could be overridden by base clsCalcTable
            }
        }
    }

    // Class calculateds base on .dc6 format files
    public class clsCalcTable : clsCalcItem
    {
        private bool _fixed;

        public clsCalcTable() : base(0) // 0 - event size in bytes wil be calculated after reading configuration from .dc6 file
        {
            _fixed = false;
        }

        public override bool IsFixed
        {
            get
            {
                return _fixed;
            }
            set
            {
                _fixed = value;
            }
        }

        public override double FixedSize    // fixed size of event
        {
            get
            {
                if (_fixed)
                    return Size;
                else
                    return 0;
            }
        }

        /// <summary>
        /// The two outputs exclude each other: when IsFixed is true FixedSize is Size and the rate
        /// is 0, otherwise FixedSize is 0 and the base rate applies.
        /// </summary>
        public override double SizeBytePerSec   // disables SizeByteperSec member if _fixed is true
        {
            get
            {
                if (!_fixed)
                    return base.SizeBytePerSec; // returns base property value
                else
                    return 0;                   // overrides (disables) as event size is _fixed
            }
        }
    }

    // Class calculates based on .tdx format files
    public class clsCalcTrend : clsCalcItem
    {
        private int _numOfCurves; // Number Of Active Curves

        public clsCalcTrend() : base(512) // Each .tdx file event is 512 bytes
        {
            _numOfCurves = 0;           // waiting for configuration from .tdx file
        }

        public int NumOfCurves          // Number Of Active Curves
        {
            get
            {
                return _numOfCurves;
            }
            set
            {
                // Values outside 0..8 are ignored and the previous count is kept.
                if (value >= 0 && value < 9)
                    _numOfCurves = value;
            }
        }

        public override double SizeBytePerSec   // calculated and rounded up value of bytes per second - based on number of curves recorded and event interval
        {
            get
            {
                if (_numOfCurves > 0 && Interval > 0)
                {
                    // 16 bytes of each block are header and each sample set takes 2 bytes per
                    // curve, so 4 curves give (512-16)/8 = 62 sample sets per block.
                    double lSamplesPerBlock = (double)(Size - 16) / (double)(2 * _numOfCurves); // Size-16 is trend data event excluding meta information size, 2 * NumOfCurves -  bytes needed for one Samples set
                    // One block is written per lSamplesPerBlock intervals, e.g. 62 sets at 1 s
                    // each give ceil(512/62) = 9 bytes per second.
                    return Math.Ceiling(Size / (lSamplesPerBlock * Interval));
                }
                else
                    return 0;
            }
        }
    }
}
