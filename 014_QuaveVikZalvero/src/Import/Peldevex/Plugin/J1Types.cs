namespace QuaveVik.Zalvero.Import.Peldevex.Plugin {
    using System.Xml.Serialization;
    
    // The J1 schema types that the message classes of this folder name and no file held: the state code (as
    // 169's J1 web reference declares it), the operation attribute, the incident location, and the sentence's
    // confinement (its members as 159's sentence text reads them), concurrent/consecutive and condition entries.
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public enum StateCodeEnum {
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
        VL, PL, WK, VS, OO, AA, AC, AJ, AK, AL, AQ, AR, AU, AZ, BG, BM, BZ, CA, CB, CC, CD, CJ, CK, CN, CO, CQ, CR, 
        CT, CV, DC, DE, DK, DR, EL, EN, EY, FL, FN, GA, GC, GE, GG, GK, GT, HD, HI, HK, HT, HU, IA, IC, ID, IE, II, 
        IL, IN, IO, IR, IS, IT, JA, JM, KE, KO, KR, KS, KY, LA, LB, LN, LS, MA, MD, ME, MI, MM, MN, MO, MQ, MS, MT, 
        MX, NB, NC, ND, NE, NF, NG, NH, NJ, NK, NM, NS, NV, NW, NY, NZ, OH, OK, ON, OR, PA, PI, PK, PO, PQ, PR, PT, 
        PU, QC, RI, RU, SC, SD, SF, SP, SQ, SR, SS, SX, SY, SZ, TH, TN, TT, TW, TX, UT, UY, VA, VI, VM, VT, VZ, WA, 
        WG, WI, WN, WV, WY, EU, PM, UA, AF, AN, AD, AO, AE, AY, AI, AT, AP, AH, AS, AV, BD, BE, BW, BL, BB, BF, BH, 
        DH, BN, BV, BP, BT, BQ, BO, VB, BX, BU, UV, BR, BI, BY, CM, ZI, CP, CW, CF, HR, DB, DD, DG, CX, RB, DI, DJ, 
        IY, KC, CS, EZ, DN, DM, DU, EM, EK, ES, EO, ER, FA, FO, FS, FJ, FD, FG, FP, FR, GB, GZ, RG, GL, GO, GN, GJ, 
        GP, GF, GI, PG, GY, IQ, IB, JN, JE, JO, JU, KT, KB, KN, KU, KZ, LT, LE, LY, LI, LH, LX, OC, MP, IM, MF, MZ, 
        MV, ML, MY, KH, ZB, MU, UM, YO, HE, LD, MJ, MG, RR, ZO, SJ, NR, NP, NX, TS, NQ, NU, NN, IU, OF, VN, NI, OI, 
        OM, PD, NO, PF, PV, ST, RC, PC, TI, QA, RE, RA, RF, RW, HS, LU, PS, VV, SH, TP, SB, SG, SE, SA, LF, LO, BS, 
        SM, GS, TE, CY, SU, ZC, SV, SW, TJ, TZ, TO, TK, TG, TQ, TM, TD, TF, TU, TY, UR, TR, TV, UG, UK, TC, US, UZ, 
        HN, VY, RV, WL, WF, WB, RS, WS, RY, YG, AG, BJ, CE, CI, CL, CH, CU, DO, GU, GR, HL, JL, DF, MC, MR, NA, NL, 
        OA, PB, QU, QR, SL, SI, SO, TB, TA, TL, VC, YU, ZA, AB, BC, MB, NT, PE, SN, YT, BK, CZ, CG, GM, HO, JR, JI, 
        KI, MK, MH, MW
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public enum opEnum {
        Add,
        Update,
        Delete,
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    public class IncidentLocation {
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    public class Confinement {
        
        public string CorrectionsAgency { get; set; }
        
        public ConfinementTerm MinimumConfinement { get; set; }
        
        public ConfinementTerm MaximumConfinement { get; set; }
        
        public SuspendedConfinement Suspended { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    public class ConfinementTerm {
        
        public Term Term { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    public class SuspendedConfinement {
        
        public ConfinementTerm Minimum { get; set; }
        
        public ConfinementTerm Maximum { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    public class ConcurrentConsecutive {
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    public class Conditions {
    }
}
