/*
 * Holds fixed JSON documents as verbatim string fields, plus two nested classes of settings and
 * state codes, all reached statically without an instance. The JSON covers pharmacy records,
 * FHIR-style Bundles of DocumentReference entries, Patient bundles and doctor records with office
 * hours. The fields only hold text, so any parsing, and the culture rules it depends on, happen in
 * the code that reads them. Event codes inside the DocumentReference bundles use the same values
 * as the StatiPrescrizione constants. careProvider codes in the patient bundles equal crm and ulss
 * values in the doctor records, so records in one field can be joined to records in another. Every
 * field except the constants is public, static and writable, so one assignment changes what every
 * later reader sees.
 */
using System;

namespace RentaZa.Backend
{
    /// <summary>
    /// The class has no instance members and no access modifier, so it is internal and its fields
    /// and nested classes are visible only inside this assembly. The default constructor still
    /// allows instances, but they carry no state of their own.
    /// </summary>
    class StaticVariables
    {


        /// <summary>
        /// Pharmacy records in a farmacie array of ten objects, each with string ids, a location
        /// and one orari slot of tipo normale. Every scalar is a JSON string, numbers included, so
        /// typed models need conversion. Coordinates use a dot decimal mark; double.Parse under a
        /// culture whose decimal mark is a comma, such as it-IT, reads 12.97045 as 1297045. Slot
        /// times write the hour unpadded with a dot before the minutes, so an HH:mm pattern fails
        /// and an H.mm pattern is needed. idComune has six digits in some records and five in
        /// others. Two records share identical coordinates.
        /// </summary>
        public static String FARMACIE = @"{
  ""dataAggiornamento"": ""2016-10-01"",
  ""ipServer"": ""203.0.113.10"",
  ""farmacie"": [
    {
      ""id"": ""723"",
      ""piva"": ""234567890"",
      ""insegna"": ""Bruno Greco"",
      ""ass"": ""203"",
      ""ragioneSociale"": ""BP SNC DI A.BRUNO E R.GRECO"",
      ""idComune"": ""030027"",
      ""comune"": ""Codroipo"",
      ""indirizzo"": ""Viale Veneto, 29"",
      ""telefono"": ""0432 000001"",
      ""longitudine"": ""12.97045"",
      ""latitudine"": ""45.96573"",
      ""orari"": [
        {
          ""da"": ""2016-10-01 8.45"",
          ""a"": ""2016-10-01 12.30"",
          ""tipo"": ""normale""
        }
      ]
    },
    {
      ""id"": ""722"",
      ""piva"": ""123456789"",
      ""insegna"": ""Dr. Greco"",
      ""ass"": ""204"",
      ""ragioneSociale"": ""BP SNC DI A.BRUNO E R.GRECO"",
      ""idComune"": ""030129"",
      ""comune"": ""Udine"",
      ""indirizzo"": ""Via Buttrio, 10"",
      ""telefono"": ""0432 000002"",
      ""longitudine"": ""13.248422"",
      ""latitudine"": ""46.060581"",
      ""orari"": [
        {
          ""da"": ""2016-10-01 8.45"",
          ""a"": ""2016-10-01 12.30"",
          ""tipo"": ""normale""
        }
      ]
    },
    {
      ""id"": ""79"",
      ""piva"": ""10000000079"",
      ""insegna"": ""FARMACIA DR G LOMBARDI"",
      ""ass"": ""116"",
      ""ragioneSociale"": ""FARMACIA DR G LOMBARDI di LOMBARDI GIACOMO"",
      ""idComune"": ""28060"",
      ""comune"": ""PADOVA"",
      ""indirizzo"": ""Corso del Popolo 53"",
      ""telefono"": ""0490000001"",
      ""longitudine"": ""12.00341170486"",
      ""latitudine"": ""45.583931694996"",
      ""orari"": [
        {
          ""da"": ""2016-10-01 8.45"",
          ""a"": ""2016-10-01 12.30"",
          ""tipo"": ""normale""
        }
      ]
    },
    {
      ""id"": ""90"",
      ""piva"": ""10000000090"",
      ""insegna"": ""FARMACIA MORETTI SNC"",
      ""ass"": ""116"",
      ""ragioneSociale"": ""FARMACIA MORETTI SNC di MORETTI ALDO"",
      ""idComune"": ""28060"",
      ""comune"": ""PADOVA"",
      ""indirizzo"": ""Via Armistizio 21/C"",
      ""telefono"": ""049000002"",
      ""longitudine"": ""11.987739200294"",
      ""latitudine"": ""45.440861951595"",
      ""orari"": [
        {
          ""da"": ""2016-10-01 8.45"",
          ""a"": ""2016-10-01 12.30"",
          ""tipo"": ""normale""
        }
      ]
    },
    {
      ""id"": ""200"",
      ""piva"": ""10000000200"",
      ""insegna"": ""FARMACIA ALLA MANDRIA S A S"",
      ""ass"": ""116"",
      ""ragioneSociale"": ""FARMACIA ALLA MANDRIA S A S di BARBIERI ENZO"",
      ""idComune"": ""28060"",
      ""comune"": ""PADOVA"",
      ""indirizzo"": ""Via Armistizio 288/A"",
      ""telefono"": ""0490000003"",
      ""longitudine"": ""11.987739200294"",
      ""latitudine"": ""45.440861951595"",
      ""orari"": [
        {
          ""da"": ""2016-10-01 8.45"",
          ""a"": ""2016-10-01 12.30"",
          ""tipo"": ""normale""
        }
      ]
    },
    {
      ""id"": ""64"",
      ""piva"": ""10000000064"",
      ""insegna"": ""FARMACIA INTERNAZIONALE SNC"",
      ""ass"": ""116"",
      ""ragioneSociale"": ""FARMACIA INTERNAZIONALE SNC di FONTANA SERGIO"",
      ""idComune"": ""28060"",
      ""comune"": ""PADOVA"",
      ""indirizzo"": ""Via Guglielmo Oberdan 2"",
      ""telefono"": ""0490000004"",
      ""longitudine"": ""11.993967263264"",
      ""latitudine"": ""45.426008917232"",
      ""orari"": [
        {
          ""da"": ""2016-10-01 8.45"",
          ""a"": ""2016-10-01 12.30"",
          ""tipo"": ""normale""
        }
      ]
    },
    {
      ""id"": ""152"",
      ""piva"": ""10000000152"",
      ""insegna"": ""FARMACIA SANTORO DR SSA ELENA"",
      ""ass"": ""116"",
      ""ragioneSociale"": ""FARMACIA SANTORO DR SSA ELENA di SANTORO ELENA"",
      ""idComune"": ""28065"",
      ""comune"": ""PIOVE DI SACCO"",
      ""indirizzo"": ""Via Provinciale 14"",
      ""telefono"": ""0490000005"",
      ""longitudine"": ""12.07795775"",
      ""latitudine"": ""45.31198875"",
      ""orari"": [
        {
          ""da"": ""2016-10-01 8.45"",
          ""a"": ""2016-10-01 12.30"",
          ""tipo"": ""normale""
        }
      ]
    },
    {
      ""id"": ""212"",
      ""piva"": ""10000000212"",
      ""insegna"": ""FARMACIA ALLA CASTAGNARA"",
      ""ass"": ""116"",
      ""ragioneSociale"": ""FARMACIA ALLA CASTAGNARA di CARUSO DINO"",
      ""idComune"": ""28016"",
      ""comune"": ""CADONEGHE"",
      ""indirizzo"": ""Via Marconi 47"",
      ""telefono"": ""0490000006"",
      ""longitudine"": ""11.918755577032"",
      ""latitudine"": ""45.458175282457"",
      ""orari"": [
        {
          ""da"": ""2016-10-01 8.45"",
          ""a"": ""2016-10-01 12.30"",
          ""tipo"": ""normale""
        }
      ]
    },
    {
      ""id"": ""170"",
      ""piva"": ""10000000170"",
      ""insegna"": ""FARMACIA RINALDI"",
      ""ass"": ""106"",
      ""ragioneSociale"": ""FARMACIA RINALDI di RINALDI SARA"",
      ""idComune"": ""24116"",
      ""comune"": ""VICENZA"",
      ""indirizzo"": ""Via Tartini 14"",
      ""telefono"": ""0444000001"",
      ""longitudine"": ""11.762148295289"",
      ""latitudine"": ""45.781400179519"",
      ""orari"": [
        {
          ""da"": ""2016-10-01 8.45"",
          ""a"": ""2016-10-01 12.30"",
          ""tipo"": ""normale""
        }
      ]
    },
    {
      ""id"": ""125"",
      ""piva"": ""10000000125"",
      ""insegna"": ""FARMACIA MARCHETTI"",
      ""ass"": ""116"",
      ""ragioneSociale"": ""FARMACIA MARCHETTI di GATTI NORA"",
      ""idComune"": ""28085"",
      ""comune"": ""SAONARA"",
      ""indirizzo"": ""Via Vittorio Emanuele 9"",
      ""telefono"": ""049000007"",
      ""longitudine"": ""11.981847017694"",
      ""latitudine"": ""45.375413501205"",
      ""orari"": [
        {
          ""da"": ""2016-10-01 8.45"",
          ""a"": ""2016-10-01 12.30"",
          ""tipo"": ""normale""
        }
      ]
    }
  ]
}";

        /// <summary>
        /// A FHIR searchset Bundle with three DocumentReference entries: two prescriptions with
        /// event DISPONIBILE, then a workflow entry with event ANNULLATA. The two kinds differ by
        /// type.coding code and by the prefix before the caret in masterIdentifier. A workflow
        /// links to its prescription through context.related.identifier value, which equals the
        /// fifteen characters after the caret of the prescription's masterIdentifier. Here the
        /// third entry points at the second, and the first has no workflow, so pairing must accept
        /// a prescription standing alone. total reads 1 although there are three entries, so only
        /// the entry array length counts results. No entry carries indexed.
        /// </summary>
        public static String RICETTE =
@"{
  ""resourceType"": ""Bundle"",
  ""id"": ""urn:uuid:8e5578ee-0335-535d-b41f-36d181977097"",
  ""type"": ""searchset"",
  ""total"": 1,
  ""link"": [
    {
      ""relation"": ""self"",
      ""url"": ""http://toolkit.ehealth.example:8051/DocumentReference?patient.identifier=urn:oid:2.16.840.1.113883.2.9.2.50.4.1.2%7C1000001&type=urn:oid:2.16.840.1.113883.6.1%7C57833-6,urn:oid:2.16.840.1.113883.6.1%7C60590-7,urn:oid:2.16.840.1.113883.2.9.2.50.11.1%7Curn:oid:2.16.840.1.113883.2.9.2.50.11.1.2&indexed=gt2016-06-11T22:03&indexed=lt2016-07-11T22:03""
    }
  ],
  ""entry"": [
    {
      ""fullUrl"": ""http://toolkit.ehealth.example:8051/RetrieveDoc?id=2.16.840.1.113883.2.9.4.3.8^050A00206977741"",
      ""resource"": {
        ""resourceType"": ""DocumentReference"",
        ""id"": ""urn:uuid:645c2921-c5e1-59c8-a223-b8da9872e769"",
        ""text"": {
          ""status"": ""current"",
          ""div"": ""Approved""
        },
        ""contained"": [
          {
            ""resourceType"": ""Patient"",
            ""id"": ""contained-Patient-2"",
            ""text"": {
              ""status"": ""current"",
              ""div"": ""<div><p>This is generated text</p></div>""
            },
            ""identifier"": [
              {
                ""use"": ""usual"",
                ""type"": {
                  ""coding"": [
                    {
                      ""display"": ""MPI""
                    }
                  ],
                  ""text"": ""MPI""
                },
                ""system"": ""2.16.840.1.113883.2.9.2.50.4.1.2"",
                ""value"": ""1000001"",
                ""assigner"": {
                  ""reference"": ""1000001""
                }
              },
              {
                ""use"": ""usual"",
                ""type"": {
                  ""coding"": [
                    {
                      ""display"": ""CF""
                    }
                  ],
                  ""text"": ""CF""
                },
                ""system"": ""2.16.840.1.113883.2.9.4.3.2"",
                ""value"": ""RSSMRA80A01H501U"",
                ""assigner"": {
                  ""reference"": ""RSSMRA80A01H501U""
                }
              }
            ],
            ""name"": {
              ""family"": [
                ""ROSSI""
              ],
              ""given"": [
                ""MARIO""
              ]
            }
          },
          {
            ""resourceType"": ""Practitioner"",
            ""id"": ""contained-Practitioner-3"",
            ""identifier"": [
              {
                ""use"": ""usual"",
                ""type"": {
                  ""coding"": [
                    {
                      ""display"": ""CF""
                    }
                  ],
                  ""text"": ""CF""
                },
                ""system"": ""2.16.840.1.113883.2.9.4.3.2"",
                ""value"": ""BNCLCU70A01F205X"",
                ""assigner"": {
                  ""reference"": ""BNCLCU70A01F205X""
                }
              }
            ],
            ""name"": {
              ""family"": [
                ""BIANCHI""
              ],
              ""given"": [
                ""LUCA""
              ]
            }
          }
        ],
        ""masterIdentifier"": {
          ""value"": ""2.16.840.1.113883.2.9.4.3.8^050A00206977741""
        },
        ""identifier"": [
          {
            ""use"": ""usual"",
            ""type"": {
              ""coding"": [
                {
                  ""display"": ""EntryUUID""
                }
              ],
              ""text"": ""EntryUUID""
            },
            ""value"": ""urn:uuid:645c2921-c5e1-59c8-a223-b8da9872e769""
          },
          {
            ""use"": ""usual"",
            ""type"": {
              ""coding"": [
                {
                  ""display"": ""ObjectType""
                }
              ],
              ""text"": ""ObjectType""
            },
            ""value"": ""urn:uuid:7edca82f-054d-47f2-a032-9b2a5b5186c1""
          }
        ],
        ""type"": {
          ""coding"": [
            {
              ""system"": ""2.16.840.1.113883.6.1"",
              ""code"": ""57833-6"",
              ""display"": ""Prescrizione Farmaceutica""
            }
          ],
          ""text"": ""Prescrizione Farmaceutica""
        },
        ""class"": {
          ""coding"": [
            {
              ""system"": ""melbevan classCodes v1"",
              ""code"": ""rv_cc_0901"",
              ""display"": ""Documento di Workflow""
            }
          ],
          ""text"": ""Documento di Workflow""
        },
        ""author"": [
          {
            ""reference"": ""#contained-Practitioner-3""
          }
        ],
        ""status"": ""current"",
        ""securityLabel"": [
          {
            ""coding"": [
              {
                ""system"": ""HL7 Confidentiality"",
                ""code"": ""N"",
                ""display"": ""Normal""
              }
            ],
            ""text"": ""Normal""
          }
        ],
        ""content"": [
          {
            ""attachment"": {
              ""contentType"": ""text/x-cda-r2+xml"",
              ""language"": ""it"",
              ""url"": ""http://toolkit.ehealth.example:8051/RetrieveDoc?id=2.16.840.1.113883.2.9.4.3.8^050A00206977741"",
              ""size"": ""6925"",
              ""hash"": ""e2dcf2c9677be6510031341452ff238b33121a46""
            },
            ""format"": [
              {
                ""system"": ""melbevan formatCodes v1"",
                ""code"": ""urn:ihe:iti:xdw:workflowDoc:2011"",
                ""display"": ""Workflow Document""
              }
            ]
          }
        ],
        ""context"": {
          ""event"": {
            ""coding"": [
              {
                ""system"": ""melbevan eventCodeList v1"",
                ""code"": ""DISPONIBILE"",
                ""display"": ""Ricetta Disponibile agli erogatori""
              }
            ],
            ""text"": ""Ricetta Disponibile agli erogatori""
          },
          ""period"": {
            ""start"": ""20160520131332"",
            ""end"": ""20160520131332""
          },
          ""facilityType"": {
            ""coding"": [
              {
                ""system"": ""melbevan healthcareFacilityTypeCodes v1"",
                ""code"": ""Territorio"",
                ""display"": ""Territorio""
              }
            ],
            ""text"": ""Territorio""
          },
          ""practiceSetting"": {
            ""coding"": [
              {
                ""system"": ""melbevan practiceSettingCodes v1"",
                ""code"": ""026"",
                ""display"": ""Medicina Generale""
              }
            ],
            ""text"": ""Medicina Generale""
          },
          ""sourcePatientInfo"": {
            ""reference"": ""#contained-Patient-2""
          }
        }
      }
    },
    {
      ""fullUrl"": ""http://toolkit.ehealth.example:8051/RetrieveDoc?id=2.16.840.1.113883.2.9.4.3.8^050A00414054760"",
      ""resource"": {
        ""resourceType"": ""DocumentReference"",
        ""id"": ""urn:uuid:645c2921-c5e1-59c8-a223-b8da9872e769"",
        ""text"": {
          ""status"": ""current"",
          ""div"": ""Approved""
        },
        ""contained"": [
          {
            ""resourceType"": ""Patient"",
            ""id"": ""contained-Patient-2"",
            ""text"": {
              ""status"": ""current"",
              ""div"": ""<div><p>This is generated text</p></div>""
            },
            ""identifier"": [
              {
                ""use"": ""usual"",
                ""type"": {
                  ""coding"": [
                    {
                      ""display"": ""MPI""
                    }
                  ],
                  ""text"": ""MPI""
                },
                ""system"": ""2.16.840.1.113883.2.9.2.50.4.1.2"",
                ""value"": ""1000001"",
                ""assigner"": {
                  ""reference"": ""1000001""
                }
              },
              {
                ""use"": ""usual"",
                ""type"": {
                  ""coding"": [
                    {
                      ""display"": ""CF""
                    }
                  ],
                  ""text"": ""CF""
                },
                ""system"": ""2.16.840.1.113883.2.9.4.3.2"",
                ""value"": ""RSSMRA80A01H501U"",
                ""assigner"": {
                  ""reference"": ""RSSMRA80A01H501U""
                }
              }
            ],
            ""name"": {
              ""family"": [
                ""ROSSI""
              ],
              ""given"": [
                ""MARIO""
              ]
            }
          },
          {
            ""resourceType"": ""Practitioner"",
            ""id"": ""contained-Practitioner-3"",
            ""identifier"": [
              {
                ""use"": ""usual"",
                ""type"": {
                  ""coding"": [
                    {
                      ""display"": ""CF""
                    }
                  ],
                  ""text"": ""CF""
                },
                ""system"": ""2.16.840.1.113883.2.9.4.3.2"",
                ""value"": ""BNCLCU70A01F205X"",
                ""assigner"": {
                  ""reference"": ""BNCLCU70A01F205X""
                }
              }
            ],
            ""name"": {
              ""family"": [
                ""BIANCHI""
              ],
              ""given"": [
                ""LUCA""
              ]
            }
          }
        ],
        ""masterIdentifier"": {
          ""value"": ""2.16.840.1.113883.2.9.4.3.8^050A00414054760""
        },
        ""identifier"": [
          {
            ""use"": ""usual"",
            ""type"": {
              ""coding"": [
                {
                  ""display"": ""EntryUUID""
                }
              ],
              ""text"": ""EntryUUID""
            },
            ""value"": ""urn:uuid:645c2921-c5e1-59c8-a223-b8da9872e769""
          },
          {
            ""use"": ""usual"",
            ""type"": {
              ""coding"": [
                {
                  ""display"": ""ObjectType""
                }
              ],
              ""text"": ""ObjectType""
            },
            ""value"": ""urn:uuid:7edca82f-054d-47f2-a032-9b2a5b5186c1""
          }
        ],
        ""type"": {
          ""coding"": [
            {
              ""system"": ""2.16.840.1.113883.6.1"",
              ""code"": ""57833-6"",
              ""display"": ""Prescrizione Farmaceutica""
            }
          ],
          ""text"": ""Prescrizione Farmaceutica""
        },
        ""class"": {
          ""coding"": [
            {
              ""system"": ""melbevan classCodes v1"",
              ""code"": ""rv_cc_0901"",
              ""display"": ""Documento di Workflow""
            }
          ],
          ""text"": ""Documento di Workflow""
        },
        ""author"": [
          {
            ""reference"": ""#contained-Practitioner-3""
          }
        ],
        ""status"": ""current"",
        ""securityLabel"": [
          {
            ""coding"": [
              {
                ""system"": ""HL7 Confidentiality"",
                ""code"": ""N"",
                ""display"": ""Normal""
              }
            ],
            ""text"": ""Normal""
          }
        ],
        ""content"": [
          {
            ""attachment"": {
              ""contentType"": ""text/x-cda-r2+xml"",
              ""language"": ""it"",
              ""url"": ""http://toolkit.ehealth.example:8051/RetrieveDoc?id=2.16.840.1.113883.2.9.4.3.8^050A00414054760"",
              ""size"": ""6925"",
              ""hash"": ""e2dcf2c9677be6510031341452ff238b33121a46""
            },
            ""format"": [
              {
                ""system"": ""melbevan formatCodes v1"",
                ""code"": ""urn:ihe:iti:xdw:workflowDoc:2011"",
                ""display"": ""Workflow Document""
              }
            ]
          }
        ],
        ""context"": {
          ""event"": {
            ""coding"": [
              {
                ""system"": ""melbevan eventCodeList v1"",
                ""code"": ""DISPONIBILE"",
                ""display"": ""Ricetta Disponibile agli erogatori""
              }
            ],
            ""text"": ""Ricetta Disponibile agli erogatori""
          },
          ""period"": {
            ""start"": ""20160520131332"",
            ""end"": ""20160520131332""
          },
          ""facilityType"": {
            ""coding"": [
              {
                ""system"": ""melbevan healthcareFacilityTypeCodes v1"",
                ""code"": ""Territorio"",
                ""display"": ""Territorio""
              }
            ],
            ""text"": ""Territorio""
          },
          ""practiceSetting"": {
            ""coding"": [
              {
                ""system"": ""melbevan practiceSettingCodes v1"",
                ""code"": ""026"",
                ""display"": ""Medicina Generale""
              }
            ],
            ""text"": ""Medicina Generale""
          },
          ""sourcePatientInfo"": {
            ""reference"": ""#contained-Patient-2""
          }
        }
      }
    },
    {
      ""fullUrl"": ""http://toolkit.ehealth.example:8051/RetrieveDoc?id=2.16.840.1.113883.2.9.2.50.4.4^041405476036579"",
      ""resource"": {
        ""resourceType"": ""DocumentReference"",
        ""id"": ""urn:uuid:645c2921-c5e1-59c8-a223-b8da9872e769"",
        ""text"": {
          ""status"": ""current"",
          ""div"": ""Approved""
        },
        ""contained"": [
          {
            ""resourceType"": ""Patient"",
            ""id"": ""contained-Patient-2"",
            ""text"": {
              ""status"": ""current"",
              ""div"": ""<div><p>This is generated text</p></div>""
            },
            ""identifier"": [
              {
                ""use"": ""usual"",
                ""type"": {
                  ""coding"": [
                    {
                      ""display"": ""MPI""
                    }
                  ],
                  ""text"": ""MPI""
                },
                ""system"": ""2.16.840.1.113883.2.9.2.50.4.1.2"",
                ""value"": ""1000001"",
                ""assigner"": {
                  ""reference"": ""1000001""
                }
              },
              {
                ""use"": ""usual"",
                ""type"": {
                  ""coding"": [
                    {
                      ""display"": ""CF""
                    }
                  ],
                  ""text"": ""CF""
                },
                ""system"": ""2.16.840.1.113883.2.9.4.3.2"",
                ""value"": ""RSSMRA80A01H501U"",
                ""assigner"": {
                  ""reference"": ""RSSMRA80A01H501U""
                }
              }
            ],
            ""name"": {
              ""family"": [
                ""ROSSI""
              ],
              ""given"": [
                ""MARIO""
              ]
            }
          },
          {
            ""resourceType"": ""Practitioner"",
            ""id"": ""contained-Practitioner-3"",
            ""identifier"": [
              {
                ""use"": ""usual"",
                ""type"": {
                  ""coding"": [
                    {
                      ""display"": ""CF""
                    }
                  ],
                  ""text"": ""CF""
                },
                ""system"": ""2.16.840.1.113883.2.9.4.3.2"",
                ""value"": ""BNCLCU70A01F205X"",
                ""assigner"": {
                  ""reference"": ""BNCLCU70A01F205X""
                }
              }
            ],
            ""name"": {
              ""family"": [
                ""BIANCHI""
              ],
              ""given"": [
                ""LUCA""
              ]
            }
          }
        ],
        ""masterIdentifier"": {
          ""value"": ""2.16.840.1.113883.2.9.2.50.4.4^041405476036579""
        },
        ""identifier"": [
          {
            ""use"": ""usual"",
            ""type"": {
              ""coding"": [
                {
                  ""display"": ""EntryUUID""
                }
              ],
              ""text"": ""EntryUUID""
            },
            ""value"": ""urn:uuid:645c2921-c5e1-59c8-a223-b8da9872e769""
          },
          {
            ""use"": ""usual"",
            ""type"": {
              ""coding"": [
                {
                  ""display"": ""ObjectType""
                }
              ],
              ""text"": ""ObjectType""
            },
            ""value"": ""urn:uuid:7edca82f-054d-47f2-a032-9b2a5b5186c1""
          }
        ],
        ""type"": {
          ""coding"": [
            {
              ""system"": ""2.16.840.1.113883.2.9.2.50.11.1"",
              ""code"": ""urn:oid:2.16.840.1.113883.2.9.2.50.11.1.2"",
              ""display"": ""Workflow di Prescrizione Farmaceutica""
            }
          ],
          ""text"": ""Workflow di Prescrizione Farmaceutica""
        },
        ""class"": {
          ""coding"": [
            {
              ""system"": ""melbevan classCodes v1"",
              ""code"": ""rv_cc_0901"",
              ""display"": ""Documento di Workflow""
            }
          ],
          ""text"": ""Documento di Workflow""
        },
        ""author"": [
          {
            ""reference"": ""#contained-Practitioner-3""
          }
        ],
        ""status"": ""current"",
        ""securityLabel"": [
          {
            ""coding"": [
              {
                ""system"": ""HL7 Confidentiality"",
                ""code"": ""N"",
                ""display"": ""Normal""
              }
            ],
            ""text"": ""Normal""
          }
        ],
        ""content"": [
          {
            ""attachment"": {
              ""contentType"": ""text/x-cda-r2+xml"",
              ""language"": ""it"",
              ""url"": ""http://toolkit.ehealth.example:8051/RetrieveDoc?id=2.16.840.1.113883.2.9.2.50.4.4^041405476036579"",
              ""size"": ""6925"",
              ""hash"": ""e2dcf2c9677be6510031341452ff238b33121a46""
            },
            ""format"": [
              {
                ""system"": ""melbevan formatCodes v1"",
                ""code"": ""urn:ihe:iti:xdw:workflowDoc:2011"",
                ""display"": ""Workflow Document""
              }
            ]
          }
        ],
        ""context"": {
          ""event"": {
            ""coding"": [
              {
                ""system"": ""melbevan eventCodeList v1"",
                ""code"": ""ANNULLATA"",
                ""display"": ""Ricetta Annullata dal Prescrittore""
              }
            ],
            ""text"": ""Ricetta Annullata dal Prescrittore""
          },
          ""period"": {
            ""start"": ""20160520131332"",
            ""end"": ""20160520131332""
          },
          ""facilityType"": {
            ""coding"": [
              {
                ""system"": ""melbevan healthcareFacilityTypeCodes v1"",
                ""code"": ""Territorio"",
                ""display"": ""Territorio""
              }
            ],
            ""text"": ""Territorio""
          },
          ""practiceSetting"": {
            ""coding"": [
              {
                ""system"": ""melbevan practiceSettingCodes v1"",
                ""code"": ""026"",
                ""display"": ""Medicina Generale""
              }
            ],
            ""text"": ""Medicina Generale""
          },
          ""sourcePatientInfo"": {
            ""reference"": ""#contained-Patient-2""
          },
          ""related"": {
            ""identifier"": [
              {
                ""use"": ""usual"",
                ""type"": {
                  ""coding"": [
                    {
                      ""code"": ""2.16.840.1.113883.2.9.4.3.8""
                    }
                  ]
                },
                ""system"": ""urn:ihe:iti:xdw:2013:workflowInstanceId"",
                ""value"": ""050A00414054760""
              }
            ]
          }
        }
      }
    }
  ]
}";

        /// <summary>
        /// A Bundle whose only entry is a workflow DocumentReference with event EROGATA. Its
        /// related value names a prescription code that no entry in this bundle carries, so linking
        /// workflows to prescriptions must cope with a missing partner. Unlike RICETTE, the entry
        /// has an indexed timestamp. The JSON puts a space before each colon and the literal opens
        /// and closes with line breaks, and JSON parsers skip both as whitespace. The resource id,
        /// EntryUUID, attachment size and hash repeat those in RICETTE, so none of them tells
        /// entries apart; masterIdentifier and fullUrl do.
        /// </summary>
        public static String RICETTE2 = @"
{
  ""resourceType"" : ""Bundle"",
  ""id"" : ""urn:uuid:8e5578ee-0335-535d-b41f-36d181977097"",
  ""type"" : ""searchset"",
  ""total"" : 1,
  ""link"" : [
    {
      ""relation"" : ""self"",
      ""url"" : ""http://toolkit.ehealth.example:8051/DocumentReference?patient.identifier=urn:oid:2.16.840.1.113883.2.9.2.50.4.1.2%7C1000002&type=urn:oid:2.16.840.1.113883.6.1%7C57833-6,urn:oid:2.16.840.1.113883.6.1%7C60590-7,urn:oid:2.16.840.1.113883.2.9.2.50.11.1%7Curn:oid:2.16.840.1.113883.2.9.2.50.11.1.2&indexed=gt2016-11-14T17:14&indexed=lt2016-11-15T18:32""
    }
  ],
  ""entry"" : [
    {
      ""fullUrl"" : ""http://toolkit.ehealth.example:8051/RetrieveDoc?id=2.16.840.1.113883.2.9.2.50.4.4^061560189775443"",
      ""resource"" : {
        ""resourceType"" : ""DocumentReference"",
        ""id"" : ""urn:uuid:645c2921-c5e1-59c8-a223-b8da9872e769"",
        ""text"" : {
          ""status"" : ""current"",
          ""div"" : ""Approved""
        },
        ""contained"" : [
          {
            ""resourceType"" : ""Patient"",
            ""id"" : ""contained-Patient-2"",
            ""text"" : {
              ""status"" : ""current"",
              ""div"" : ""<div><p>This is generated text</p></div>""
            },
            ""identifier"" : [
              {
                ""use"" : ""usual"",
                ""type"" : {
                  ""coding"" : [
                    {
                      ""display"" : ""MPI""
                    }
                  ],
                  ""text"" : ""MPI""
                },
                ""system"" : ""2.16.840.1.113883.2.9.2.50.4.1.2"",
                ""value"" : ""1000001"",
                ""assigner"" : {
                  ""reference"" : ""1000001""
                }
              },
              {
                ""use"" : ""usual"",
                ""type"" : {
                  ""coding"" : [
                    {
                      ""display"" : ""CF""
                    }
                  ],
                  ""text"" : ""CF""
                },
                ""system"" : ""2.16.840.1.113883.2.9.4.3.2"",
                ""value"" : ""RSSMRA80A01H501U"",
                ""assigner"" : {
                  ""reference"" : ""RSSMRA80A01H501U""
                }
              }
            ],
            ""name"" : {
              ""family"" : [
                ""ROSSI""
              ],
              ""given"" : [
                ""MARIO""
              ]
            }
          },
          {
            ""resourceType"" : ""Practitioner"",
            ""id"" : ""contained-Practitioner-3"",
            ""identifier"" : [
              {
                ""use"" : ""usual"",
                ""type"" : {
                  ""coding"" : [
                    {
                      ""display"" : ""CF""
                    }
                  ],
                  ""text"" : ""CF""
                },
                ""system"" : ""2.16.840.1.113883.2.9.4.3.2"",
                ""value"" : ""BNCLCU70A01F205X"",
                ""assigner"" : {
                  ""reference"" : ""BNCLCU70A01F205X""
                }
              }
            ],
            ""name"" : {
              ""family"" : [
                ""BIANCHI""
              ],
              ""given"" : [
                ""LUCA""
              ]
            }
          }
        ],
        ""masterIdentifier"" : {
          ""value"" : ""2.16.840.1.113883.2.9.2.50.4.4^061560189775443""
        },
        ""identifier"" : [
          {
            ""use"" : ""usual"",
            ""type"" : {
              ""coding"" : [
                {
                  ""display"" : ""EntryUUID""
                }
              ],
              ""text"" : ""EntryUUID""
            },
            ""value"" : ""urn:uuid:645c2921-c5e1-59c8-a223-b8da9872e769""
          },
          {
            ""use"" : ""usual"",
            ""type"" : {
              ""coding"" : [
                {
                  ""display"" : ""ObjectType""
                }
              ],
              ""text"" : ""ObjectType""
            },
            ""value"" : ""urn:uuid:7edca82f-054d-47f2-a032-9b2a5b5186c1""
          }
        ],
        ""type"" : {
          ""coding"" : [
            {
              ""system"" : ""2.16.840.1.113883.2.9.2.50.11.1"",
              ""code"" : ""urn:oid:2.16.840.1.113883.2.9.2.50.11.1.2"",
              ""display"" : ""Workflow di Prescrizione Farmaceutica""
            }
          ],
          ""text"" : ""Workflow di Prescrizione Farmaceutica""
        },
        ""class"" : {
          ""coding"" : [
            {
              ""system"" : ""melbevan classCodes v1"",
              ""code"" : ""rv_cc_0901"",
              ""display"" : ""Documento di Workflow""
            }
          ],
          ""text"" : ""Documento di Workflow""
        },
        ""author"" : [
          {
            ""reference"" : ""#contained-Practitioner-3""
          }
        ],
        ""indexed"" : ""2016-11-14T18:39:30"",
        ""status"" : ""current"",
        ""securityLabel"" : [
          {
            ""coding"" : [
              {
                ""system"" : ""HL7 Confidentiality"",
                ""code"" : ""N"",
                ""display"" : ""Normal""
              }
            ],
            ""text"" : ""Normal""
          }
        ],
        ""content"" : [
          {
            ""attachment"" : {
              ""contentType"" : ""text/x-cda-r2+xml"",
              ""language"" : ""it"",
              ""url"" : ""http://toolkit.ehealth.example:8051/RetrieveDoc?id=2.16.840.1.113883.2.9.2.50.4.4^061560189775443"",
              ""size"" : ""6925"",
              ""hash"" : ""e2dcf2c9677be6510031341452ff238b33121a46""
            },
            ""format"" : [
              {
                ""system"" : ""melbevan formatCodes v1"",
                ""code"" : ""urn:ihe:iti:xdw:workflowDoc:2011"",
                ""display"" : ""Workflow Document""
              }
            ]
          }
        ],
        ""context"" : {
          ""event"" : {
            ""coding"" : [
              {
                ""system"" : ""melbevan eventCodeList v1"",
                ""code"" : ""EROGATA"",
                ""display"" : ""Ricetta Erogata totalmente""
              }
            ],
            ""text"" : ""Ricetta Erogata totalmente""
          },
          ""period"" : {
            ""start"" : ""20160520131332"",
            ""end"" : ""20160520131332""
          },
          ""facilityType"" : {
            ""coding"" : [
              {
                ""system"" : ""melbevan healthcareFacilityTypeCodes v1"",
                ""code"" : ""Territorio"",
                ""display"" : ""Territorio""
              }
            ],
            ""text"" : ""Territorio""
          },
          ""practiceSetting"" : {
            ""coding"" : [
              {
                ""system"" : ""melbevan practiceSettingCodes v1"",
                ""code"" : ""026"",
                ""display"" : ""Medicina Generale""
              }
            ],
            ""text"" : ""Medicina Generale""
          },
          ""sourcePatientInfo"" : {
            ""reference"" : ""#contained-Patient-2""
          },
          ""related"" : {
            ""identifier"" : [
              {
                ""use"" : ""usual"",
                ""type"" : {
                  ""coding"" : [
                    {
                      ""code"" : ""2.16.840.1.113883.2.9.4.3.8""
                    }
                  ]
                },
                ""system"" : ""urn:ihe:iti:xdw:2013:workflowInstanceId"",
                ""value"" : ""050A00615601897""
              }
            ]
          }
        }
      }
    }
  ]
}
";


        /// <summary>
        /// A Bundle with an empty entry array, the no-results case, so code reading entry must
        /// handle zero items without indexing into it. total still reads 1 here and cannot signal
        /// emptiness. The self link records a query in FHIR search syntax. patient.identifier and
        /// type take system|value tokens with the bar escaped as %7C, and several type tokens are
        /// joined by commas. Two indexed parameters, with gt and lt prefixes, bound the time window
        /// from both sides.
        /// </summary>
        public static String RICETTE3 = @"
{
  ""resourceType"" : ""Bundle"",
  ""id"" : ""urn:uuid:8e5578ee-0335-535d-b41f-36d181977097"",
  ""type"" : ""searchset"",
  ""total"" : 1,
  ""link"" : [
    {
      ""relation"" : ""self"",
      ""url"" : ""http://toolkit.ehealth.example:8051/DocumentReference?patient.identifier=urn:oid:2.16.840.1.113883.2.9.2.50.4.1.2%7C1000005&type=urn:oid:2.16.840.1.113883.6.1%7C57833-6,urn:oid:2.16.840.1.113883.6.1%7C60590-7,urn:oid:2.16.840.1.113883.2.9.2.50.11.1%7Curn:oid:2.16.840.1.113883.2.9.2.50.11.1.2&indexed=gt2016-11-28T13:00&indexed=lt2016-12-29T14:00""
    }
  ],
  ""entry"" : [ ]
}
";


        /// <summary>
        /// Two entries forming one complete pair: a prescription with event DISPONIBILE, followed
        /// by its workflow with event EROGATA. The workflow's related value equals the text after
        /// the caret of the first entry's masterIdentifier. Traced: splitting the first
        /// masterIdentifier on '^' gives the fifteen-character code 050A00486025741. The second
        /// entry's context.related.identifier[0].value holds the same text, so the two join, and
        /// the workflow's event code differs from the prescription's own. Both entries carry
        /// indexed, and the workflow's value is the later one.
        /// </summary>
        public static String RICETTE4 = @"
{
  ""resourceType"" : ""Bundle"",
  ""id"" : ""urn:uuid:8e5578ee-0335-535d-b41f-36d181977097"",
  ""type"" : ""searchset"",
  ""total"" : 1,
  ""link"" : [
    {
      ""relation"" : ""self"",
      ""url"" : ""http://toolkit.ehealth.example:8051/DocumentReference?patient.identifier=urn:oid:2.16.840.1.113883.2.9.2.50.4.1.2%7C1000003&type=urn:oid:2.16.840.1.113883.6.1%7C57833-6,urn:oid:2.16.840.1.113883.6.1%7C60590-7,urn:oid:2.16.840.1.113883.2.9.2.50.11.1%7Curn:oid:2.16.840.1.113883.2.9.2.50.11.1.2&indexed=gt2014-12-31T01:00&indexed=lt2017-01-04T14:05""
    }
  ],
  ""entry"" : [
    {
      ""fullUrl"" : ""http://toolkit.ehealth.example:8051/RetrieveDoc?id=2.16.840.1.113883.2.9.4.3.8^050A00486025741"",
      ""resource"" : {
        ""resourceType"" : ""DocumentReference"",
        ""id"" : ""urn:uuid:645c2921-c5e1-59c8-a223-b8da9872e769"",
        ""text"" : {
          ""status"" : ""current"",
          ""div"" : ""Approved""
        },
        ""contained"" : [
          {
            ""resourceType"" : ""Patient"",
            ""id"" : ""contained-Patient-2"",
            ""text"" : {
              ""status"" : ""current"",
              ""div"" : ""<div><p>This is generated text</p></div>""
            },
            ""identifier"" : [
              {
                ""use"" : ""usual"",
                ""type"" : {
                  ""coding"" : [
                    {
                      ""display"" : ""MPI""
                    }
                  ],
                  ""text"" : ""MPI""
                },
                ""system"" : ""2.16.840.1.113883.2.9.2.50.4.1.2"",
                ""value"" : ""1000001"",
                ""assigner"" : {
                  ""reference"" : ""1000001""
                }
              },
              {
                ""use"" : ""usual"",
                ""type"" : {
                  ""coding"" : [
                    {
                      ""display"" : ""CF""
                    }
                  ],
                  ""text"" : ""CF""
                },
                ""system"" : ""2.16.840.1.113883.2.9.4.3.2"",
                ""value"" : ""RSSMRA80A01H501U"",
                ""assigner"" : {
                  ""reference"" : ""RSSMRA80A01H501U""
                }
              }
            ],
            ""name"" : {
              ""family"" : [
                ""ROSSI""
              ],
              ""given"" : [
                ""MARIO""
              ]
            }
          },
          {
            ""resourceType"" : ""Practitioner"",
            ""id"" : ""contained-Practitioner-3"",
            ""identifier"" : [
              {
                ""use"" : ""usual"",
                ""type"" : {
                  ""coding"" : [
                    {
                      ""display"" : ""CF""
                    }
                  ],
                  ""text"" : ""CF""
                },
                ""system"" : ""2.16.840.1.113883.2.9.4.3.2"",
                ""value"" : ""BNCLCU70A01F205X"",
                ""assigner"" : {
                  ""reference"" : ""BNCLCU70A01F205X""
                }
              }
            ],
            ""name"" : {
              ""family"" : [
                ""BIANCHI""
              ],
              ""given"" : [
                ""LUCA""
              ]
            }
          }
        ],
        ""masterIdentifier"" : {
          ""value"" : ""2.16.840.1.113883.2.9.4.3.8^050A00486025741""
        },
        ""identifier"" : [
          {
            ""use"" : ""usual"",
            ""type"" : {
              ""coding"" : [
                {
                  ""display"" : ""EntryUUID""
                }
              ],
              ""text"" : ""EntryUUID""
            },
            ""value"" : ""urn:uuid:645c2921-c5e1-59c8-a223-b8da9872e769""
          },
          {
            ""use"" : ""usual"",
            ""type"" : {
              ""coding"" : [
                {
                  ""display"" : ""ObjectType""
                }
              ],
              ""text"" : ""ObjectType""
            },
            ""value"" : ""urn:uuid:7edca82f-054d-47f2-a032-9b2a5b5186c1""
          }
        ],
        ""type"" : {
          ""coding"" : [
            {
              ""system"" : ""2.16.840.1.113883.6.1"",
              ""code"" : ""57833-6"",
              ""display"" : ""Prescrizione Farmaceutica""
            }
          ],
          ""text"" : ""Prescrizione Farmaceutica""
        },
        ""class"" : {
          ""coding"" : [
            {
              ""system"" : ""melbevan classCodes v1"",
              ""code"" : ""rv_cc_0901"",
              ""display"" : ""Documento di Workflow""
            }
          ],
          ""text"" : ""Documento di Workflow""
        },
        ""author"" : [
          {
            ""reference"" : ""#contained-Practitioner-3""
          }
        ],
        ""indexed"" : ""2016-09-06T15:46:32"",
        ""status"" : ""current"",
        ""securityLabel"" : [
          {
            ""coding"" : [
              {
                ""system"" : ""HL7 Confidentiality"",
                ""code"" : ""N"",
                ""display"" : ""Normal""
              }
            ],
            ""text"" : ""Normal""
          }
        ],
        ""content"" : [
          {
            ""attachment"" : {
              ""contentType"" : ""text/x-cda-r2+xml"",
              ""language"" : ""it"",
              ""url"" : ""http://toolkit.ehealth.example:8051/RetrieveDoc?id=2.16.840.1.113883.2.9.4.3.8^050A00486025741"",
              ""size"" : ""6925"",
              ""hash"" : ""e2dcf2c9677be6510031341452ff238b33121a46""
            },
            ""format"" : [
              {
                ""system"" : ""melbevan formatCodes v1"",
                ""code"" : ""urn:ihe:iti:xdw:workflowDoc:2011"",
                ""display"" : ""Workflow Document""
              }
            ]
          }
        ],
        ""context"" : {
          ""event"" : {
            ""coding"" : [
              {
                ""system"" : ""melbevan eventCodeList v1"",
                ""code"" : ""DISPONIBILE"",
                ""display"" : ""Ricetta Disponibile agli erogatori""
              }
            ],
            ""text"" : ""Ricetta Disponibile agli erogatori""
          },
          ""period"" : {
            ""start"" : ""20160520131332"",
            ""end"" : ""20160520131332""
          },
          ""facilityType"" : {
            ""coding"" : [
              {
                ""system"" : ""melbevan healthcareFacilityTypeCodes v1"",
                ""code"" : ""Territorio"",
                ""display"" : ""Territorio""
              }
            ],
            ""text"" : ""Territorio""
          },
          ""practiceSetting"" : {
            ""coding"" : [
              {
                ""system"" : ""melbevan practiceSettingCodes v1"",
                ""code"" : ""026"",
                ""display"" : ""Medicina Generale""
              }
            ],
            ""text"" : ""Medicina Generale""
          },
          ""sourcePatientInfo"" : {
            ""reference"" : ""#contained-Patient-2""
          }
        }
      }
    },
    {
      ""fullUrl"" : ""http://toolkit.ehealth.example:8051/RetrieveDoc?id=2.16.840.1.113883.2.9.2.50.4.4^048602574126104"",
      ""resource"" : {
        ""resourceType"" : ""DocumentReference"",
        ""id"" : ""urn:uuid:645c2921-c5e1-59c8-a223-b8da9872e769"",
        ""text"" : {
          ""status"" : ""current"",
          ""div"" : ""Approved""
        },
        ""contained"" : [
          {
            ""resourceType"" : ""Patient"",
            ""id"" : ""contained-Patient-2"",
            ""text"" : {
              ""status"" : ""current"",
              ""div"" : ""<div><p>This is generated text</p></div>""
            },
            ""identifier"" : [
              {
                ""use"" : ""usual"",
                ""type"" : {
                  ""coding"" : [
                    {
                      ""display"" : ""MPI""
                    }
                  ],
                  ""text"" : ""MPI""
                },
                ""system"" : ""2.16.840.1.113883.2.9.2.50.4.1.2"",
                ""value"" : ""1000001"",
                ""assigner"" : {
                  ""reference"" : ""1000001""
                }
              },
              {
                ""use"" : ""usual"",
                ""type"" : {
                  ""coding"" : [
                    {
                      ""display"" : ""CF""
                    }
                  ],
                  ""text"" : ""CF""
                },
                ""system"" : ""2.16.840.1.113883.2.9.4.3.2"",
                ""value"" : ""RSSMRA80A01H501U"",
                ""assigner"" : {
                  ""reference"" : ""RSSMRA80A01H501U""
                }
              }
            ],
            ""name"" : {
              ""family"" : [
                ""ROSSI""
              ],
              ""given"" : [
                ""MARIO""
              ]
            }
          },
          {
            ""resourceType"" : ""Practitioner"",
            ""id"" : ""contained-Practitioner-3"",
            ""identifier"" : [
              {
                ""use"" : ""usual"",
                ""type"" : {
                  ""coding"" : [
                    {
                      ""display"" : ""CF""
                    }
                  ],
                  ""text"" : ""CF""
                },
                ""system"" : ""2.16.840.1.113883.2.9.4.3.2"",
                ""value"" : ""BNCLCU70A01F205X"",
                ""assigner"" : {
                  ""reference"" : ""BNCLCU70A01F205X""
                }
              }
            ],
            ""name"" : {
              ""family"" : [
                ""BIANCHI""
              ],
              ""given"" : [
                ""LUCA""
              ]
            }
          }
        ],
        ""masterIdentifier"" : {
          ""value"" : ""2.16.840.1.113883.2.9.2.50.4.4^048602574126104""
        },
        ""identifier"" : [
          {
            ""use"" : ""usual"",
            ""type"" : {
              ""coding"" : [
                {
                  ""display"" : ""EntryUUID""
                }
              ],
              ""text"" : ""EntryUUID""
            },
            ""value"" : ""urn:uuid:645c2921-c5e1-59c8-a223-b8da9872e769""
          },
          {
            ""use"" : ""usual"",
            ""type"" : {
              ""coding"" : [
                {
                  ""display"" : ""ObjectType""
                }
              ],
              ""text"" : ""ObjectType""
            },
            ""value"" : ""urn:uuid:7edca82f-054d-47f2-a032-9b2a5b5186c1""
          }
        ],
        ""type"" : {
          ""coding"" : [
            {
              ""system"" : ""2.16.840.1.113883.2.9.2.50.11.1"",
              ""code"" : ""urn:oid:2.16.840.1.113883.2.9.2.50.11.1.2"",
              ""display"" : ""Workflow di Prescrizione Farmaceutica""
            }
          ],
          ""text"" : ""Workflow di Prescrizione Farmaceutica""
        },
        ""class"" : {
          ""coding"" : [
            {
              ""system"" : ""melbevan classCodes v1"",
              ""code"" : ""rv_cc_0901"",
              ""display"" : ""Documento di Workflow""
            }
          ],
          ""text"" : ""Documento di Workflow""
        },
        ""author"" : [
          {
            ""reference"" : ""#contained-Practitioner-3""
          }
        ],
        ""indexed"" : ""2016-09-07T11:00:10"",
        ""status"" : ""current"",
        ""securityLabel"" : [
          {
            ""coding"" : [
              {
                ""system"" : ""HL7 Confidentiality"",
                ""code"" : ""N"",
                ""display"" : ""Normal""
              }
            ],
            ""text"" : ""Normal""
          }
        ],
        ""content"" : [
          {
            ""attachment"" : {
              ""contentType"" : ""text/x-cda-r2+xml"",
              ""language"" : ""it"",
              ""url"" : ""http://toolkit.ehealth.example:8051/RetrieveDoc?id=2.16.840.1.113883.2.9.2.50.4.4^048602574126104"",
              ""size"" : ""6925"",
              ""hash"" : ""e2dcf2c9677be6510031341452ff238b33121a46""
            },
            ""format"" : [
              {
                ""system"" : ""melbevan formatCodes v1"",
                ""code"" : ""urn:ihe:iti:xdw:workflowDoc:2011"",
                ""display"" : ""Workflow Document""
              }
            ]
          }
        ],
        ""context"" : {
          ""event"" : {
            ""coding"" : [
              {
                ""system"" : ""melbevan eventCodeList v1"",
                ""code"" : ""EROGATA"",
                ""display"" : ""Ricetta Erogata totalmente""
              }
            ],
            ""text"" : ""Ricetta Erogata totalmente""
          },
          ""period"" : {
            ""start"" : ""20160520131332"",
            ""end"" : ""20160520131332""
          },
          ""facilityType"" : {
            ""coding"" : [
              {
                ""system"" : ""melbevan healthcareFacilityTypeCodes v1"",
                ""code"" : ""Territorio"",
                ""display"" : ""Territorio""
              }
            ],
            ""text"" : ""Territorio""
          },
          ""practiceSetting"" : {
            ""coding"" : [
              {
                ""system"" : ""melbevan practiceSettingCodes v1"",
                ""code"" : ""026"",
                ""display"" : ""Medicina Generale""
              }
            ],
            ""text"" : ""Medicina Generale""
          },
          ""sourcePatientInfo"" : {
            ""reference"" : ""#contained-Patient-2""
          },
          ""related"" : {
            ""identifier"" : [
              {
                ""use"" : ""usual"",
                ""type"" : {
                  ""coding"" : [
                    {
                      ""code"" : ""2.16.840.1.113883.2.9.4.3.8""
                    }
                  ]
                },
                ""system"" : ""urn:ihe:iti:xdw:2013:workflowInstanceId"",
                ""value"" : ""050A00486025741""
              }
            ]
          }
        }
      }
    }
  ]
}

";

        /// <summary>
        /// A Patient Bundle with one Patient whose identifier array holds an MPI entry and a CF
        /// entry, told apart only by their system strings. Unlike the contained Patients in the
        /// RICETTE fields, name.family and name.given are plain strings, not arrays, so one model
        /// type cannot deserialize both shapes. birthDate has eight digits with no separators and
        /// reads with a yyyyMMdd pattern. Of three telecom entries only the first has a value; the
        /// other two hold empty strings rather than being absent. The careProvider's CREG value
        /// matches no crm in MEDICO or MEDICO2, and its address and telecom fields are all empty
        /// strings.
        /// </summary>
        public static String ANAG =
@"
{
  ""resourceType"" : ""Bundle"",
  ""entry"" : [
    {
      ""resourceType"" : ""Patient"",
      ""identifier"" : [
        {
          ""system"" : ""MPI"",
          ""value"" : ""1000002""
        },
        {
          ""system"" : ""CF"",
          ""value"" : ""VRDNNA85S68F839Z""
        }
      ],
      ""name"" : [
        {
          ""resourceType"" : ""HumanName"",
          ""text"" : ""VERDI ANNA"",
          ""family"" : ""VERDI"",
          ""given"" : ""ANNA""
        }
      ],
      ""telecom"" : [
        {
          ""resourceType"" : ""ContactPoint"",
          ""system"" : ""phone"",
          ""value"" : ""3330000001"",
          ""use"" : ""home""
        },
        {
          ""resourceType"" : ""ContactPoint"",
          ""system"" : ""phone"",
          ""value"" : """",
          ""use"" : ""mobile""
        },
        {
          ""resourceType"" : ""ContactPoint"",
          ""system"" : ""email"",
          ""value"" : """",
          ""use"" : ""home""
        }
      ],
      ""gender"" : ""female"",
      ""birthDate"" : ""19851128"",
      ""address"" : [
        {
          ""resourceType"" : ""Address"",
          ""use"" : ""H"",
          ""text"" : ""VIA DEI TIGLI,1,31100"",
          ""line"" : ""VIA DEI TIGLI 1"",
          ""city"" : ""026086"",
          ""postalCode"" : ""31100""
        }
      ],
      ""careProvider"" : [
        {
          ""resourceType"" : ""Practitioner"",
          ""identifier"" : [
            {
              ""system"" : ""CREG"",
              ""value"" : ""09001""
            }
          ],
          ""name"" : [
            {
              ""resourceType"" : ""HumanName"",
              ""text"" : ""GALLI MARCO"",
              ""family"" : ""GALLI"",
              ""given"" : ""MARCO""
            }
          ],
          ""telecom"" : [
            {
              ""resourceType"" : ""ContactPoint"",
              ""system"" : """",
              ""value"" : """",
              ""use"" : """"
            }
          ],
          ""address"" : [
            {
              ""resourceType"" : ""Address"",
              ""use"" : """",
              ""text"" : """",
              ""line"" : """",
              ""city"" : """",
              ""postalCode"" : """"
            }
          ],
          ""gender"" : """",
          ""birthDate"" : """",
          ""practitionerRole"" : [
            {
              ""managingOrganization"" : {
                ""resourceType"" : ""Organization"",
                ""name"" : ""150205""
              },
              ""role"" : {
                ""text"" : ""doctor""
              }
            }
          ]
        }
      ]
    }
  ]
}

";

        /// <summary>
        /// Same shape as ANAG with different values, and every telecom value is empty, so an empty
        /// string has to mean no contact rather than a number to show. The careProvider joins to
        /// MEDICO: its CREG identifier value equals MEDICO's crm, and its managingOrganization name
        /// equals MEDICO's ulss. Both are strings with a leading zero, so converting either to an
        /// integer turns a five-character code into four digits and breaks the join. The address
        /// city holds a six-digit code rather than a place name.
        /// </summary>
        public static String ANAG_2 =
@"
{
  ""resourceType"" : ""Bundle"",
  ""entry"" : [
    {
      ""resourceType"" : ""Patient"",
      ""identifier"" : [
        {
          ""system"" : ""MPI"",
          ""value"" : ""1000003""
        },
        {
          ""system"" : ""CF"",
          ""value"" : ""CSTGRG46H20A794K""
        }
      ],
      ""name"" : [
        {
          ""resourceType"" : ""HumanName"",
          ""text"" : ""COSTA GIORGIO"",
          ""family"" : ""COSTA"",
          ""given"" : ""GIORGIO""
        }
      ],
      ""telecom"" : [
        {
          ""resourceType"" : ""ContactPoint"",
          ""system"" : ""phone"",
          ""value"" : """",
          ""use"" : ""home""
        },
        {
          ""resourceType"" : ""ContactPoint"",
          ""system"" : ""phone"",
          ""value"" : """",
          ""use"" : ""mobile""
        },
        {
          ""resourceType"" : ""ContactPoint"",
          ""system"" : ""email"",
          ""value"" : """",
          ""use"" : ""home""
        }
      ],
      ""gender"" : ""male"",
      ""birthDate"" : ""19460620"",
      ""address"" : [
        {
          ""resourceType"" : ""Address"",
          ""use"" : ""H"",
          ""text"" : ""VIA DELLE ROSE,64,35132"",
          ""line"" : ""VIA DELLE ROSE 64"",
          ""city"" : ""028060"",
          ""postalCode"" : ""35132""
        }
      ],
      ""careProvider"" : [
        {
          ""resourceType"" : ""Practitioner"",
          ""identifier"" : [
            {
              ""system"" : ""CREG"",
              ""value"" : ""09002""
            }
          ],
          ""name"" : [
            {
              ""resourceType"" : ""HumanName"",
              ""text"" : ""FERRARI PIETRO"",
              ""family"" : ""FERRARI"",
              ""given"" : ""PIETRO""
            }
          ],
          ""telecom"" : [
            {
              ""resourceType"" : ""ContactPoint"",
              ""system"" : """",
              ""value"" : """",
              ""use"" : """"
            }
          ],
          ""address"" : [
            {
              ""resourceType"" : ""Address"",
              ""use"" : """",
              ""text"" : """",
              ""line"" : """",
              ""city"" : """",
              ""postalCode"" : """"
            }
          ],
          ""gender"" : """",
          ""birthDate"" : """",
          ""practitionerRole"" : [
            {
              ""managingOrganization"" : {
                ""resourceType"" : ""Organization"",
                ""name"" : ""050116""
              },
              ""role"" : {
                ""text"" : ""doctor""
              }
            }
          ]
        }
      ]
    }
  ]
}

";

        /// <summary>
        /// A Patient Bundle with an empty entry array, the case where no Patient is returned. Its
        /// name differs from ANAG3 only by the underscore, and the two hold opposite cases. The
        /// literal starts with a line break and indentation, which JSON parsers skip but a direct
        /// string comparison does not.
        /// </summary>
        public static String ANAG_3 =
@"
            {""resourceType"":""Bundle"",""entry"":[]
            }
";

        /// <summary>
        /// Doctor records: a metadati object plus a dati array holding one doctor with two amb
        /// offices, one of tipo PRINCIPALE and one SECONDARIO. Each office lists orari slots as a
        /// gg day name with da and a times in HH:mm. A day can occur twice, as MERCOLEDI and
        /// VENERDI do in the first office, so grouping by day must keep a list of slots. lat and
        /// lon use a comma decimal mark. double.Parse with the invariant culture and default styles
        /// takes the comma as a group separator and reads 45,4233715 as 454233715, while it-IT
        /// reads 45.4233715. tel may be empty.
        /// </summary>
        public static String MEDICO =
@"
{
  ""metadati"" : {
    ""versione"" : ""20160524"",
    ""dataAggiornamento"" : ""2016-05-24""
  },
  ""dati"" : [
    {
      ""cn"" : ""FERRARI"",
      ""nm"" : ""PIETRO"",
      ""crm"" : ""09002"",
      ""ulss"" : ""050116"",
      ""gp"" : ""MMG"",
      ""amb"" : [
        {
          ""id"" : ""8921"",
          ""co"" : ""PADOVA"",
          ""via"" : ""VIA DEGLI ULIVI 4"",
          ""cap"" : ""35132"",
          ""pv"" : ""PD"",
          ""tel"" : """",
          ""lat"" : ""45,4233715"",
          ""lon"" : ""11,884627"",
          ""loc_type"" : ""RANGE_INTERPOLATED"",
          ""tipo"" : ""PRINCIPALE"",
          ""pren"" : ""S"",
          ""orari"" : [
            {
              ""gg"" : ""MARTEDI"",
              ""da"" : ""14:00"",
              ""a"" : ""16:00""
            },
            {
              ""gg"" : ""MERCOLEDI"",
              ""da"" : ""08:00"",
              ""a"" : ""09:00""
            },
            {
              ""gg"" : ""MERCOLEDI"",
              ""da"" : ""12:30"",
              ""a"" : ""13:30""
            },
            {
              ""gg"" : ""GIOVEDI"",
              ""da"" : ""14:00"",
              ""a"" : ""16:00""
            },
            {
              ""gg"" : ""VENERDI"",
              ""da"" : ""08:00"",
              ""a"" : ""09:00""
            },
            {
              ""gg"" : ""VENERDI"",
              ""da"" : ""12:30"",
              ""a"" : ""13:30""
            }
          ]
        },
        {
          ""id"" : ""9020"",
          ""co"" : ""PADOVA"",
          ""via"" : ""VIA DEI CEDRI 49"",
          ""cap"" : ""35132"",
          ""pv"" : ""PD"",
          ""tel"" : ""049/0000001"",
          ""lat"" : ""45,4243932"",
          ""lon"" : ""11,8955525"",
          ""loc_type"" : ""RANGE_INTERPOLATED"",
          ""tipo"" : ""SECONDARIO"",
          ""pren"" : ""S"",
          ""orari"" : [
            {
              ""gg"" : ""LUNEDI"",
              ""da"" : ""09:00"",
              ""a"" : ""12:00""
            },
            {
              ""gg"" : ""MARTEDI"",
              ""da"" : ""16:00"",
              ""a"" : ""19:00""
            },
            {
              ""gg"" : ""MERCOLEDI"",
              ""da"" : ""09:00"",
              ""a"" : ""12:00""
            },
            {
              ""gg"" : ""GIOVEDI"",
              ""da"" : ""16:00"",
              ""a"" : ""19:00""
            },
            {
              ""gg"" : ""VENERDI"",
              ""da"" : ""09:00"",
              ""a"" : ""12:00""
            }
          ]
        }
      ]
    }
  ]
}


";

        /// <summary>
        /// Same schema as MEDICO, for the doctor that ANAG3 names: crm and ulss equal ANAG3's CREG
        /// value and managingOrganization name. Here lat and lon are whole numbers written as
        /// strings, so there is no decimal mark and any culture parses them alike. All three
        /// offices share the same pair, so sorting by distance cannot separate them. Office ids
        /// contain a dot, so they must stay strings; int.Parse with default styles throws
        /// FormatException on them. Two offices have a single orari slot each, still written as
        /// one-item arrays.
        /// </summary>
        public static String MEDICO2 =
@"{
   ""metadati"":    {
      ""versione"": ""20160524"",
      ""dataAggiornamento"": ""2016-05-24""
   },
   ""dati"": [   {
      ""cn"": ""RICCI"",
      ""nm"": ""FRANCO"",
      ""crm"": ""09003"",
      ""ulss"": ""050109"",
      ""gp"": ""MMG"",
      ""amb"":       [
                  {
            ""id"": ""10.669"",
            ""co"": ""RONCADE"",
            ""via"": ""VIA DEI LARICI 2"",
            ""cap"": ""31046"",
            ""pv"": ""TV"",
            ""tel"": ""0422000001"",
            ""lat"": ""46"",
            ""lon"": ""12"",
            ""loc_type"": ""ROOFTOP"",
            ""tipo"": ""PRINCIPALE"",
            ""pren"": ""S"",
            ""orari"":             [
                              {
                  ""gg"": ""LUNEDI"",
                  ""da"": ""17:30"",
                  ""a"": ""20:00""
               },
                              {
                  ""gg"": ""MARTEDI"",
                  ""da"": ""08:00"",
                  ""a"": ""10:30""
               },
                              {
                  ""gg"": ""GIOVEDI"",
                  ""da"": ""17:30"",
                  ""a"": ""20:00""
               },
                              {
                  ""gg"": ""VENERDI"",
                  ""da"": ""08:30"",
                  ""a"": ""10:30""
               }
            ]
         },
                  {
            ""id"": ""3.724"",
            ""co"": ""RONCADE"",
            ""via"": ""PIAZZA DEL MERCATO 8"",
            ""cap"": ""31056"",
            ""pv"": ""TV"",
            ""tel"": ""0422-000001"",
            ""lat"": ""46"",
            ""lon"": ""12"",
            ""loc_type"": ""ROOFTOP"",
            ""tipo"": ""SECONDARIO"",
            ""pren"": ""S"",
            ""orari"": [            {
               ""gg"": ""MERCOLEDI"",
               ""da"": ""16:30"",
               ""a"": ""19:30""
            }]
         },
                  {
            ""id"": ""3.725"",
            ""co"": ""RONCADE"",
            ""via"": ""PIAZZA DELLA CHIESA 2"",
            ""cap"": ""31056"",
            ""pv"": ""TV"",
            ""tel"": ""0422-000001"",
            ""lat"": ""46"",
            ""lon"": ""12"",
            ""loc_type"": ""ROOFTOP"",
            ""tipo"": ""SECONDARIO"",
            ""pren"": ""S"",
            ""orari"": [            {
               ""gg"": ""MERCOLEDI"",
               ""da"": ""08:30"",
               ""a"": ""10:00""
            }]
         }
      ]
   }]
}";

        /// <summary>
        /// A Patient Bundle that matches MEDICO2 through careProvider, indented with tabs;
        /// otherwise it has the shape of ANAG. Both phone values carry leading and trailing spaces,
        /// so comparing or dialing them needs Trim first. The home and mobile entries hold the same
        /// number, so showing both repeats it. The email entry is an empty string. It is easily
        /// confused with ANAG_3, which holds the empty bundle.
        /// </summary>
        public static String ANAG3 = @"{
	""resourceType"": ""Bundle"",
	""entry"": [{
			""resourceType"": ""Patient"",
			""identifier"": [{
					""system"": ""MPI"",
					""value"": ""1000004""
				}, {
					""system"": ""CF"",
					""value"": ""MRNLGU62B27L407W""
				}
			],
			""name"": [{
					""resourceType"": ""HumanName"",
					""text"": ""MARINO LUIGI"",
					""family"": ""MARINO"",
					""given"": ""LUIGI""
				}
			],
			""telecom"": [{
					""resourceType"": ""ContactPoint"",
					""system"": ""phone"",
					""value"": "" 3330000002       "",
					""use"": ""home""
				}, {
					""resourceType"": ""ContactPoint"",
					""system"": ""phone"",
					""value"": "" 3330000002       "",
					""use"": ""mobile""
				}, {
					""resourceType"": ""ContactPoint"",
					""system"": ""email"",
					""value"": """",
					""use"": ""home""
				}
			],
			""gender"": ""male"",
			""birthDate"": ""19620227"",
			""address"": [{
					""resourceType"": ""Address"",
					""use"": ""H"",
					""text"": ""VIA DEI PINI,56,31056"",
					""line"": ""VIA DEI PINI 56"",
					""city"": ""026069"",
					""postalCode"": ""31056""
				}
			],
			""careProvider"": [{
					""resourceType"": ""Practitioner"",
					""identifier"": [{
							""system"": ""CREG"",
							""value"": ""09003""
						}
					],
					""name"": [{
							""resourceType"": ""HumanName"",
							""text"": ""RICCI FRANCO"",
							""family"": ""RICCI"",
							""given"": ""FRANCO""
						}
					],
					""telecom"": [{
							""resourceType"": ""ContactPoint"",
							""system"": """",
							""value"": """",
							""use"": """"
						}
					],
					""address"": [{
							""resourceType"": ""Address"",
							""use"": """",
							""text"": """",
							""line"": """",
							""city"": """",
							""postalCode"": """"
						}
					],
					""gender"": """",
					""birthDate"": """",
					""practitionerRole"": [{
							""managingOrganization"": {
								""resourceType"": ""Organization"",
								""name"": ""050109""
							},
							""role"": {
								""text"": ""doctor""
							}
						}
					]
				}
			]
		}
	]
}
";

        /// <summary>
        /// The largest Bundle: twelve entries in six prescription and workflow pairs, each
        /// prescription followed by the workflow whose related value equals the text after its
        /// caret. All six prescriptions say DISPONIBILE; the first four workflows say EROGATA and
        /// the last two DISPONIBILE. In the last two pairs the workflow's indexed value is earlier
        /// than its prescription's, so sorting by indexed can put a workflow before its partner.
        /// Entries lack the class block found in the other bundles. The self link escapes ':' as
        /// %3A and ',' as %2C. The text div writes &lt;\/p&gt;, which JSON decodes to &lt;/p&gt;.
        /// </summary>
        public static String RICETTE5 = @"{
   ""resourceType"": ""Bundle"",
   ""id"": ""urn:uuid:8e5578ee-0335-535d-b41f-36d181977097"",
   ""type"": ""searchset"",
   ""total"": 1,
   ""link"": [   {
      ""relation"": ""self"",
      ""url"": ""http://toolkit.ehealth.example:8051/DocumentReference?patient.identifier=urn%3Aoid%3A2.16.840.1.113883.2.9.2.50.4.1.2%7C1000006&type=urn%3Aoid%3A2.16.840.1.113883.6.1%7C57833-6%2Curn%3Aoid%3A2.16.840.1.113883.6.1%7C60590-7%2Curn%3Aoid%3A2.16.840.1.113883.2.9.2.50.11.1%7Curn%3Aoid%3A2.16.840.1.113883.2.9.2.50.11.1.2&indexed=gt2015-07-23T01:00&indexed=lt2017-08-23T12:12""
   }],
   ""entry"":    [
            {
         ""fullUrl"": ""http://toolkit.ehealth.example:8051/RetrieveDoc?id=2.16.840.1.113883.2.9.4.3.8^050A00495906328"",
         ""resource"":          {
            ""resourceType"": ""DocumentReference"",
            ""id"": ""urn:uuid:645c2921-c5e1-59c8-a223-b8da9872e769"",
            ""text"":             {
               ""status"": ""current"",
               ""div"": ""Approved""
            },
            ""contained"":             [
                              {
                  ""resourceType"": ""Patient"",
                  ""id"": ""contained-Patient-2"",
                  ""text"":                   {
                     ""status"": ""current"",
                     ""div"": ""<div><p>This is generated text<\/p><\/div>""
                  },
                  ""identifier"":                   [
                                          {
                        ""use"": ""usual"",
                        ""type"":                         {
                           ""coding"": [{""display"": ""MPI""}],
                           ""text"": ""MPI""
                        },
                        ""system"": ""2.16.840.1.113883.2.9.2.50.4.1.2"",
                        ""value"": ""1000001"",
                        ""assigner"": {""reference"": ""1000001""}
                     },
                                          {
                        ""use"": ""usual"",
                        ""type"":                         {
                           ""coding"": [{""display"": ""CF""}],
                           ""text"": ""CF""
                        },
                        ""system"": ""2.16.840.1.113883.2.9.4.3.2"",
                        ""value"": ""RSSMRA80A01H501U"",
                        ""assigner"": {""reference"": ""RSSMRA80A01H501U""}
                     }
                  ],
                  ""name"":                   {
                     ""family"": [""ROSSI""],
                     ""given"": [""MARIO""]
                  }
               },
                              {
                  ""resourceType"": ""Practitioner"",
                  ""id"": ""contained-Practitioner-3"",
                  ""identifier"": [                  {
                     ""use"": ""usual"",
                     ""type"":                      {
                        ""coding"": [{""display"": ""CF""}],
                        ""text"": ""CF""
                     },
                     ""system"": ""2.16.840.1.113883.2.9.4.3.2"",
                     ""value"": ""BNCLCU70A01F205X"",
                     ""assigner"": {""reference"": ""BNCLCU70A01F205X""}
                  }],
                  ""name"":                   {
                     ""family"": [""BIANCHI""],
                     ""given"": [""LUCA""]
                  }
               }
            ],
            ""masterIdentifier"": {""value"": ""2.16.840.1.113883.2.9.4.3.8^050A00495906328""},
            ""identifier"":             [
                              {
                  ""use"": ""usual"",
                  ""type"":                   {
                     ""coding"": [{""display"": ""EntryUUID""}],
                     ""text"": ""EntryUUID""
                  },
                  ""value"": ""urn:uuid:645c2921-c5e1-59c8-a223-b8da9872e769""
               },
                              {
                  ""use"": ""usual"",
                  ""type"":                   {
                     ""coding"": [{""display"": ""ObjectType""}],
                     ""text"": ""ObjectType""
                  },
                  ""value"": ""urn:uuid:7edca82f-054d-47f2-a032-9b2a5b5186c1""
               }
            ],
            ""type"":             {
               ""coding"": [               {
                  ""system"": ""2.16.840.1.113883.6.1"",
                  ""code"": ""57833-6"",
                  ""display"": ""Prescrizione Farmaceutica""
               }],
               ""text"": ""Prescrizione Farmaceutica""
            },
            ""author"": [{""reference"": ""#contained-Practitioner-3""}],
            ""indexed"": ""2016-08-29T10:02:18"",
            ""status"": ""current"",
            ""securityLabel"": [            {
               ""coding"": [               {
                  ""system"": ""HL7 Confidentiality"",
                  ""code"": ""N"",
                  ""display"": ""Normal""
               }],
               ""text"": ""Normal""
            }],
            ""content"": [            {
               ""attachment"":                {
                  ""contentType"": ""text/x-cda-r2+xml"",
                  ""language"": ""it"",
                  ""url"": ""http://toolkit.ehealth.example:8051/RetrieveDoc?id=2.16.840.1.113883.2.9.4.3.8^050A00495906328"",
                  ""size"": ""6925"",
                  ""hash"": ""e2dcf2c9677be6510031341452ff238b33121a46""
               },
               ""format"": [               {
                  ""system"": ""melbevan formatCodes v1"",
                  ""code"": ""urn:ihe:iti:xdw:workflowDoc:2011"",
                  ""display"": ""Workflow Document""
               }]
            }],
            ""context"":             {
               ""event"":                {
    ""coding"": [                  {
                     ""system"": ""melbevan eventCodeList v1"",
                     ""code"": ""DISPONIBILE"",
                     ""display"": ""Ricetta Disponibile agli erogatori""
                  }],
                  ""text"": ""Ricetta Disponibile agli erogatori""
               },
               ""period"":                {
                  ""start"": ""20160520131332"",
                  ""end"": ""20160520131332""
               },
               ""facilityType"":                {
                  ""coding"": [                  {
                     ""system"": ""melbevan healthcareFacilityTypeCodes v1"",
                     ""code"": ""Territorio"",
                     ""display"": ""Territorio""
                  }],
                  ""text"": ""Territorio""
               },
               ""practiceSetting"":                {
                  ""coding"": [                  {
                     ""system"": ""melbevan practiceSettingCodes v1"",
                     ""code"": ""026"",
                     ""display"": ""Medicina Generale""
                  }],
                  ""text"": ""Medicina Generale""
               },
               ""sourcePatientInfo"": {""reference"": ""#contained-Patient-2""}
            }
         }
      },
            {
         ""fullUrl"": ""http://toolkit.ehealth.example:8051/RetrieveDoc?id=2.16.840.1.113883.2.9.2.50.4.4^049590632857869"",
         ""resource"":          {
            ""resourceType"": ""DocumentReference"",
            ""id"": ""urn:uuid:645c2921-c5e1-59c8-a223-b8da9872e769"",
            ""text"":             {
               ""status"": ""current"",
               ""div"": ""Approved""
            },
            ""contained"":             [
                              {
                  ""resourceType"": ""Patient"",
                  ""id"": ""contained-Patient-2"",
                  ""text"":                   {
                     ""status"": ""current"",
                     ""div"": ""<div><p>This is generated text<\/p><\/div>""
                  },
                  ""identifier"":                   [
                                          {
                        ""use"": ""usual"",
                        ""type"":                         {
                           ""coding"": [{""display"": ""MPI""}],
                           ""text"": ""MPI""
                        },
                        ""system"": ""2.16.840.1.113883.2.9.2.50.4.1.2"",
                        ""value"": ""1000001"",
                        ""assigner"": {""reference"": ""1000001""}
                     },
                                          {
                        ""use"": ""usual"",
                        ""type"":                         {
                           ""coding"": [{""display"": ""CF""}],
                           ""text"": ""CF""
                        },
                        ""system"": ""2.16.840.1.113883.2.9.4.3.2"",
                        ""value"": ""RSSMRA80A01H501U"",
                        ""assigner"": {""reference"": ""RSSMRA80A01H501U""}
                     }
                  ],
                  ""name"":                   {
                     ""family"": [""ROSSI""],
                     ""given"": [""MARIO""]
                  }
               },
                              {
                  ""resourceType"": ""Practitioner"",
                  ""id"": ""contained-Practitioner-3"",
                  ""identifier"": [                  {
                     ""use"": ""usual"",
                     ""type"":                      {
                        ""coding"": [{""display"": ""CF""}],
                        ""text"": ""CF""
                     },
                     ""system"": ""2.16.840.1.113883.2.9.4.3.2"",
                     ""value"": ""BNCLCU70A01F205X"",
                     ""assigner"": {""reference"": ""BNCLCU70A01F205X""}
                  }],
                  ""name"":                   {
                     ""family"": [""BIANCHI""],
                     ""given"": [""LUCA""]
                  }
               }
            ],
            ""masterIdentifier"": {""value"": ""2.16.840.1.113883.2.9.2.50.4.4^049590632857869""},
            ""identifier"":             [
                              {
                  ""use"": ""usual"",
                  ""type"":                   {
                     ""coding"": [{""display"": ""EntryUUID""}],
                     ""text"": ""EntryUUID""
                  },
                  ""value"": ""urn:uuid:645c2921-c5e1-59c8-a223-b8da9872e769""
               },
                              {
                  ""use"": ""usual"",
                  ""type"":                   {
                     ""coding"": [{""display"": ""ObjectType""}],
                     ""text"": ""ObjectType""
                  },
                  ""value"": ""urn:uuid:7edca82f-054d-47f2-a032-9b2a5b5186c1""
               }
            ],
            ""type"":             {
               ""coding"": [               {
                  ""system"": ""2.16.840.1.113883.2.9.2.50.11.1"",
                  ""code"": ""urn:oid:2.16.840.1.113883.2.9.2.50.11.1.2"",
                  ""display"": ""Workflow di Prescrizione Farmaceutica""
               }],
               ""text"": ""Workflow di Prescrizione Farmaceutica""
            },
            ""author"": [{""reference"": ""#contained-Practitioner-3""}],
            ""indexed"": ""2016-09-06T12:13:23"",
            ""status"": ""current"",
            ""securityLabel"": [            {
               ""coding"": [               {
                  ""system"": ""HL7 Confidentiality"",
                  ""code"": ""N"",
                  ""display"": ""Normal""
               }],
               ""text"": ""Normal""
            }],
            ""content"": [            {
               ""attachment"":                {
                  ""contentType"": ""text/x-cda-r2+xml"",
                  ""language"": ""it"",
                  ""url"": ""http://toolkit.ehealth.example:8051/RetrieveDoc?id=2.16.840.1.113883.2.9.2.50.4.4^049590632857869"",
                  ""size"": ""6925"",
                  ""hash"": ""e2dcf2c9677be6510031341452ff238b33121a46""
               },
               ""format"": [               {
                  ""system"": ""melbevan formatCodes v1"",
                  ""code"": ""urn:ihe:iti:xdw:workflowDoc:2011"",
                  ""display"": ""Workflow Document""
               }]
            }],
            ""context"":             {
               ""event"":                {
    ""coding"": [                  {
                     ""system"": ""melbevan eventCodeList v1"",
                     ""code"": ""EROGATA"",
                     ""display"": ""Ricetta Erogata totalmente""
                  }],
                  ""text"": ""Ricetta Erogata totalmente""
               },
               ""period"":                {
                  ""start"": ""20160520131332"",
                  ""end"": ""20160520131332""
               },
               ""facilityType"":                {
                  ""coding"": [                  {
                     ""system"": ""melbevan healthcareFacilityTypeCodes v1"",
                     ""code"": ""Territorio"",
                     ""display"": ""Territorio""
                  }],
                  ""text"": ""Territorio""
               },
               ""practiceSetting"":                {
                  ""coding"": [                  {
                     ""system"": ""melbevan practiceSettingCodes v1"",
                     ""code"": ""026"",
                     ""display"": ""Medicina Generale""
                  }],
                  ""text"": ""Medicina Generale""
               },
               ""sourcePatientInfo"": {""reference"": ""#contained-Patient-2""},
               ""related"": {""identifier"": [               {
                  ""use"": ""usual"",
                  ""type"": {""coding"": [{""code"": ""2.16.840.1.113883.2.9.4.3.8""}]},
                  ""system"": ""urn:ihe:iti:xdw:2013:workflowInstanceId"",
                  ""value"": ""050A00495906328""
               }]}
            }
         }
      },
            {
         ""fullUrl"": ""http://toolkit.ehealth.example:8051/RetrieveDoc?id=2.16.840.1.113883.2.9.4.3.8^050A00607032171"",
         ""resource"":          {
            ""resourceType"": ""DocumentReference"",
            ""id"": ""urn:uuid:645c2921-c5e1-59c8-a223-b8da9872e769"",
            ""text"":             {
               ""status"": ""current"",
               ""div"": ""Approved""
            },
            ""contained"":             [
                              {
                  ""resourceType"": ""Patient"",
                  ""id"": ""contained-Patient-2"",
                  ""text"":                   {
                     ""status"": ""current"",
                     ""div"": ""<div><p>This is generated text<\/p><\/div>""
                  },
                  ""identifier"":                   [
                                          {
                        ""use"": ""usual"",
                        ""type"":                         {
                           ""coding"": [{""display"": ""MPI""}],
                           ""text"": ""MPI""
                        },
                        ""system"": ""2.16.840.1.113883.2.9.2.50.4.1.2"",
                        ""value"": ""1000001"",
                        ""assigner"": {""reference"": ""1000001""}
                     },
                                          {
                        ""use"": ""usual"",
                        ""type"":                         {
                           ""coding"": [{""display"": ""CF""}],
                           ""text"": ""CF""
                        },
                        ""system"": ""2.16.840.1.113883.2.9.4.3.2"",
                        ""value"": ""RSSMRA80A01H501U"",
                        ""assigner"": {""reference"": ""RSSMRA80A01H501U""}
                     }
                  ],
                  ""name"":                   {
                     ""family"": [""ROSSI""],
                     ""given"": [""MARIO""]
                  }
               },
                              {
                  ""resourceType"": ""Practitioner"",
                  ""id"": ""contained-Practitioner-3"",
                  ""identifier"": [                  {
                     ""use"": ""usual"",
                     ""type"":                      {
                        ""coding"": [{""display"": ""CF""}],
                        ""text"": ""CF""
                     },
                     ""system"": ""2.16.840.1.113883.2.9.4.3.2"",
                     ""value"": ""BNCLCU70A01F205X"",
                     ""assigner"": {""reference"": ""BNCLCU70A01F205X""}
                  }],
                  ""name"":                   {
                     ""family"": [""BIANCHI""],
                     ""given"": [""LUCA""]
                  }
               }
            ],
            ""masterIdentifier"": {""value"": ""2.16.840.1.113883.2.9.4.3.8^050A00607032171""},
            ""identifier"":             [
                              {
                  ""use"": ""usual"",
                  ""type"":                   {
                     ""coding"": [{""display"": ""EntryUUID""}],
                     ""text"": ""EntryUUID""
                  },
                  ""value"": ""urn:uuid:645c2921-c5e1-59c8-a223-b8da9872e769""
               },
                              {
                  ""use"": ""usual"",
                  ""type"":                   {
                     ""coding"": [{""display"": ""ObjectType""}],
                     ""text"": ""ObjectType""
                  },
                  ""value"": ""urn:uuid:7edca82f-054d-47f2-a032-9b2a5b5186c1""
               }
            ],
            ""type"":             {
               ""coding"": [               {
                  ""system"": ""2.16.840.1.113883.6.1"",
                  ""code"": ""57833-6"",
                  ""display"": ""Prescrizione Farmaceutica""
               }],
               ""text"": ""Prescrizione Farmaceutica""
            },
            ""author"": [{""reference"": ""#contained-Practitioner-3""}],
            ""indexed"": ""2016-11-16T11:31:23"",
            ""status"": ""current"",
            ""securityLabel"": [            {
               ""coding"": [               {
                  ""system"": ""HL7 Confidentiality"",
                  ""code"": ""N"",
                  ""display"": ""Normal""
               }],
               ""text"": ""Normal""
            }],
            ""content"": [            {
               ""attachment"":                {
                  ""contentType"": ""text/x-cda-r2+xml"",
                  ""language"": ""it"",
                  ""url"": ""http://toolkit.ehealth.example:8051/RetrieveDoc?id=2.16.840.1.113883.2.9.4.3.8^050A00607032171"",
                  ""size"": ""6925"",
                  ""hash"": ""e2dcf2c9677be6510031341452ff238b33121a46""
               },
               ""format"": [               {
                  ""system"": ""melbevan formatCodes v1"",
                  ""code"": ""urn:ihe:iti:xdw:workflowDoc:2011"",
                  ""display"": ""Workflow Document""
               }]
            }],
            ""context"":             {
               ""event"":                {
    ""coding"": [                  {
                     ""system"": ""melbevan eventCodeList v1"",
                     ""code"": ""DISPONIBILE"",
                     ""display"": ""Ricetta Disponibile agli erogatori""
                  }],
                  ""text"": ""Ricetta Disponibile agli erogatori""
               },
               ""period"":                {
                  ""start"": ""20160520131332"",
                  ""end"": ""20160520131332""
               },
               ""facilityType"":                {
                  ""coding"": [                  {
                     ""system"": ""melbevan healthcareFacilityTypeCodes v1"",
                     ""code"": ""Territorio"",
                     ""display"": ""Territorio""
                  }],
                  ""text"": ""Territorio""
               },
               ""practiceSetting"":                {
                  ""coding"": [                  {
                     ""system"": ""melbevan practiceSettingCodes v1"",
                     ""code"": ""026"",
                     ""display"": ""Medicina Generale""
                  }],
                  ""text"": ""Medicina Generale""
               },
               ""sourcePatientInfo"": {""reference"": ""#contained-Patient-2""}
            }
         }
      },
            {
         ""fullUrl"": ""http://toolkit.ehealth.example:8051/RetrieveDoc?id=2.16.840.1.113883.2.9.2.50.4.4^060703217154798"",
         ""resource"":          {
            ""resourceType"": ""DocumentReference"",
            ""id"": ""urn:uuid:645c2921-c5e1-59c8-a223-b8da9872e769"",
            ""text"":             {
               ""status"": ""current"",
               ""div"": ""Approved""
            },
            ""contained"":             [
                              {
                  ""resourceType"": ""Patient"",
                  ""id"": ""contained-Patient-2"",
                  ""text"":                   {
                     ""status"": ""current"",
                     ""div"": ""<div><p>This is generated text<\/p><\/div>""
                  },
                  ""identifier"":                   [
                                          {
                        ""use"": ""usual"",
                        ""type"":                         {
                           ""coding"": [{""display"": ""MPI""}],
                           ""text"": ""MPI""
                        },
                        ""system"": ""2.16.840.1.113883.2.9.2.50.4.1.2"",
                        ""value"": ""1000001"",
                        ""assigner"": {""reference"": ""1000001""}
                     },
                                          {
                        ""use"": ""usual"",
                        ""type"":                         {
                           ""coding"": [{""display"": ""CF""}],
                           ""text"": ""CF""
                        },
                        ""system"": ""2.16.840.1.113883.2.9.4.3.2"",
                        ""value"": ""RSSMRA80A01H501U"",
                        ""assigner"": {""reference"": ""RSSMRA80A01H501U""}
                     }
                  ],
                  ""name"":                   {
                     ""family"": [""ROSSI""],
                     ""given"": [""MARIO""]
                  }
               },
                              {
                  ""resourceType"": ""Practitioner"",
                  ""id"": ""contained-Practitioner-3"",
                  ""identifier"": [                  {
                     ""use"": ""usual"",
                     ""type"":                      {
                        ""coding"": [{""display"": ""CF""}],
                        ""text"": ""CF""
                     },
                     ""system"": ""2.16.840.1.113883.2.9.4.3.2"",
                     ""value"": ""BNCLCU70A01F205X"",
                     ""assigner"": {""reference"": ""BNCLCU70A01F205X""}
                  }],
                  ""name"":                   {
                     ""family"": [""BIANCHI""],
                     ""given"": [""LUCA""]
                  }
               }
            ],
            ""masterIdentifier"": {""value"": ""2.16.840.1.113883.2.9.2.50.4.4^060703217154798""},
            ""identifier"":             [
                              {
                  ""use"": ""usual"",
                  ""type"":                   {
                     ""coding"": [{""display"": ""EntryUUID""}],
                     ""text"": ""EntryUUID""
                  },
                  ""value"": ""urn:uuid:645c2921-c5e1-59c8-a223-b8da9872e769""
               },
                              {
                  ""use"": ""usual"",
                  ""type"":                   {
                     ""coding"": [{""display"": ""ObjectType""}],
                     ""text"": ""ObjectType""
                  },
                  ""value"": ""urn:uuid:7edca82f-054d-47f2-a032-9b2a5b5186c1""
               }
            ],
            ""type"":             {
               ""coding"": [               {
                  ""system"": ""2.16.840.1.113883.2.9.2.50.11.1"",
                  ""code"": ""urn:oid:2.16.840.1.113883.2.9.2.50.11.1.2"",
                  ""display"": ""Workflow di Prescrizione Farmaceutica""
               }],
               ""text"": ""Workflow di Prescrizione Farmaceutica""
            },
            ""author"": [{""reference"": ""#contained-Practitioner-3""}],
            ""indexed"": ""2016-11-28T12:07:17"",
            ""status"": ""current"",
            ""securityLabel"": [            {
               ""coding"": [               {
                  ""system"": ""HL7 Confidentiality"",
                  ""code"": ""N"",
                  ""display"": ""Normal""
               }],
               ""text"": ""Normal""
            }],
            ""content"": [            {
               ""attachment"":                {
                  ""contentType"": ""text/x-cda-r2+xml"",
                  ""language"": ""it"",
                  ""url"": ""http://toolkit.ehealth.example:8051/RetrieveDoc?id=2.16.840.1.113883.2.9.2.50.4.4^060703217154798"",
                  ""size"": ""6925"",
                  ""hash"": ""e2dcf2c9677be6510031341452ff238b33121a46""
               },
               ""format"": [               {
                  ""system"": ""melbevan formatCodes v1"",
                  ""code"": ""urn:ihe:iti:xdw:workflowDoc:2011"",
                  ""display"": ""Workflow Document""
               }]
            }],
            ""context"":             {
               ""event"":                {
    ""coding"": [                  {
                     ""system"": ""melbevan eventCodeList v1"",
                     ""code"": ""EROGATA"",
                     ""display"": ""Ricetta Erogata totalmente""
                  }],
                  ""text"": ""Ricetta Erogata totalmente""
               },
               ""period"":                {
                  ""start"": ""20160520131332"",
                  ""end"": ""20160520131332""
               },
               ""facilityType"":                {
                  ""coding"": [                  {
                     ""system"": ""melbevan healthcareFacilityTypeCodes v1"",
                     ""code"": ""Territorio"",
                     ""display"": ""Territorio""
                  }],
                  ""text"": ""Territorio""
               },
               ""practiceSetting"":                {
                  ""coding"": [                  {
                     ""system"": ""melbevan practiceSettingCodes v1"",
                     ""code"": ""026"",
                     ""display"": ""Medicina Generale""
                  }],
                  ""text"": ""Medicina Generale""
               },
               ""sourcePatientInfo"": {""reference"": ""#contained-Patient-2""},
               ""related"": {""identifier"": [               {
                  ""use"": ""usual"",
                  ""type"": {""coding"": [{""code"": ""2.16.840.1.113883.2.9.4.3.8""}]},
                  ""system"": ""urn:ihe:iti:xdw:2013:workflowInstanceId"",
                  ""value"": ""050A00607032171""
               }]}
            }
         }
      },
            {
         ""fullUrl"": ""http://toolkit.ehealth.example:8051/RetrieveDoc?id=2.16.840.1.113883.2.9.4.3.8^050A00683174497"",
         ""resource"":          {
            ""resourceType"": ""DocumentReference"",
            ""id"": ""urn:uuid:645c2921-c5e1-59c8-a223-b8da9872e769"",
            ""text"":             {
               ""status"": ""current"",
               ""div"": ""Approved""
            },
            ""contained"":             [
                              {
                  ""resourceType"": ""Patient"",
                  ""id"": ""contained-Patient-2"",
                  ""text"":                   {
                     ""status"": ""current"",
                     ""div"": ""<div><p>This is generated text<\/p><\/div>""
                  },
                  ""identifier"":                   [
                                          {
                        ""use"": ""usual"",
                        ""type"":                         {
                           ""coding"": [{""display"": ""MPI""}],
                           ""text"": ""MPI""
                        },
                        ""system"": ""2.16.840.1.113883.2.9.2.50.4.1.2"",
                        ""value"": ""1000001"",
                        ""assigner"": {""reference"": ""1000001""}
                     },
                                          {
                        ""use"": ""usual"",
                        ""type"":                         {
                           ""coding"": [{""display"": ""CF""}],
                           ""text"": ""CF""
                        },
                        ""system"": ""2.16.840.1.113883.2.9.4.3.2"",
                        ""value"": ""RSSMRA80A01H501U"",
                        ""assigner"": {""reference"": ""RSSMRA80A01H501U""}
                     }
                  ],
                  ""name"":                   {
                     ""family"": [""ROSSI""],
                     ""given"": [""MARIO""]
                  }
               },
                              {
                  ""resourceType"": ""Practitioner"",
                  ""id"": ""contained-Practitioner-3"",
                  ""identifier"": [                  {
                     ""use"": ""usual"",
                     ""type"":                      {
                        ""coding"": [{""display"": ""CF""}],
                        ""text"": ""CF""
                     },
                     ""system"": ""2.16.840.1.113883.2.9.4.3.2"",
                     ""value"": ""BNCLCU70A01F205X"",
                     ""assigner"": {""reference"": ""BNCLCU70A01F205X""}
                  }],
                  ""name"":                   {
                     ""family"": [""BIANCHI""],
                     ""given"": [""LUCA""]
                  }
               }
            ],
            ""masterIdentifier"": {""value"": ""2.16.840.1.113883.2.9.4.3.8^050A00683174497""},
            ""identifier"":             [
                              {
                  ""use"": ""usual"",
                  ""type"":                   {
                     ""coding"": [{""display"": ""EntryUUID""}],
                     ""text"": ""EntryUUID""
                  },
                  ""value"": ""urn:uuid:645c2921-c5e1-59c8-a223-b8da9872e769""
               },
                              {
                  ""use"": ""usual"",
                  ""type"":                   {
                     ""coding"": [{""display"": ""ObjectType""}],
                     ""text"": ""ObjectType""
                  },
                  ""value"": ""urn:uuid:7edca82f-054d-47f2-a032-9b2a5b5186c1""
               }
            ],
            ""type"":             {
               ""coding"": [               {
                  ""system"": ""2.16.840.1.113883.6.1"",
                  ""code"": ""57833-6"",
                  ""display"": ""Prescrizione Farmaceutica""
               }],
               ""text"": ""Prescrizione Farmaceutica""
            },
            ""author"": [{""reference"": ""#contained-Practitioner-3""}],
            ""indexed"": ""2017-03-09T18:05:46"",
            ""status"": ""current"",
            ""securityLabel"": [            {
               ""coding"": [               {
                  ""system"": ""HL7 Confidentiality"",
                  ""code"": ""N"",
                  ""display"": ""Normal""
               }],
               ""text"": ""Normal""
            }],
            ""content"": [            {
               ""attachment"":                {
                  ""contentType"": ""text/x-cda-r2+xml"",
                  ""language"": ""it"",
                  ""url"": ""http://toolkit.ehealth.example:8051/RetrieveDoc?id=2.16.840.1.113883.2.9.4.3.8^050A00683174497"",
                  ""size"": ""6925"",
                  ""hash"": ""e2dcf2c9677be6510031341452ff238b33121a46""
               },
               ""format"": [               {
                  ""system"": ""melbevan formatCodes v1"",
                  ""code"": ""urn:ihe:iti:xdw:workflowDoc:2011"",
                  ""display"": ""Workflow Document""
               }]
            }],
            ""context"":             {
               ""event"":                {
    ""coding"": [                  {
                     ""system"": ""melbevan eventCodeList v1"",
                     ""code"": ""DISPONIBILE"",
                     ""display"": ""Ricetta Disponibile agli erogatori""
                  }],
                  ""text"": ""Ricetta Disponibile agli erogatori""
               },
               ""period"":                {
                  ""start"": ""20160520131332"",
                  ""end"": ""20160520131332""
               },
               ""facilityType"":                {
                  ""coding"": [                  {
                     ""system"": ""melbevan healthcareFacilityTypeCodes v1"",
                     ""code"": ""Territorio"",
                     ""display"": ""Territorio""
                  }],
                  ""text"": ""Territorio""
               },
               ""practiceSetting"":                {
                  ""coding"": [                  {
                     ""system"": ""melbevan practiceSettingCodes v1"",
                     ""code"": ""026"",
                     ""display"": ""Medicina Generale""
                  }],
                  ""text"": ""Medicina Generale""
               },
               ""sourcePatientInfo"": {""reference"": ""#contained-Patient-2""}
            }
         }
      },
            {
         ""fullUrl"": ""http://toolkit.ehealth.example:8051/RetrieveDoc?id=2.16.840.1.113883.2.9.2.50.4.4^068317449791249"",
         ""resource"":          {
            ""resourceType"": ""DocumentReference"",
            ""id"": ""urn:uuid:645c2921-c5e1-59c8-a223-b8da9872e769"",
            ""text"":             {
               ""status"": ""current"",
               ""div"": ""Approved""
            },
            ""contained"":             [
                              {
                  ""resourceType"": ""Patient"",
                  ""id"": ""contained-Patient-2"",
                  ""text"":                   {
                     ""status"": ""current"",
                     ""div"": ""<div><p>This is generated text<\/p><\/div>""
                  },
                  ""identifier"":                   [
                                          {
                        ""use"": ""usual"",
                        ""type"":                         {
                           ""coding"": [{""display"": ""MPI""}],
                           ""text"": ""MPI""
                        },
                        ""system"": ""2.16.840.1.113883.2.9.2.50.4.1.2"",
                        ""value"": ""1000001"",
                        ""assigner"": {""reference"": ""1000001""}
                     },
                                          {
                        ""use"": ""usual"",
                        ""type"":                         {
                           ""coding"": [{""display"": ""CF""}],
                           ""text"": ""CF""
                        },
                        ""system"": ""2.16.840.1.113883.2.9.4.3.2"",
                        ""value"": ""RSSMRA80A01H501U"",
                        ""assigner"": {""reference"": ""RSSMRA80A01H501U""}
                     }
                  ],
                  ""name"":                   {
                     ""family"": [""ROSSI""],
                     ""given"": [""MARIO""]
                  }
               },
                              {
                  ""resourceType"": ""Practitioner"",
                  ""id"": ""contained-Practitioner-3"",
                  ""identifier"": [                  {
                     ""use"": ""usual"",
                     ""type"":                      {
                        ""coding"": [{""display"": ""CF""}],
                        ""text"": ""CF""
                     },
                     ""system"": ""2.16.840.1.113883.2.9.4.3.2"",
                     ""value"": ""BNCLCU70A01F205X"",
                     ""assigner"": {""reference"": ""BNCLCU70A01F205X""}
                  }],
                  ""name"":                   {
                     ""family"": [""BIANCHI""],
                     ""given"": [""LUCA""]
                  }
               }
            ],
            ""masterIdentifier"": {""value"": ""2.16.840.1.113883.2.9.2.50.4.4^068317449791249""},
            ""identifier"":             [
                              {
                  ""use"": ""usual"",
                  ""type"":                   {
                     ""coding"": [{""display"": ""EntryUUID""}],
                     ""text"": ""EntryUUID""
                  },
                  ""value"": ""urn:uuid:645c2921-c5e1-59c8-a223-b8da9872e769""
               },
                              {
                  ""use"": ""usual"",
                  ""type"":                   {
                     ""coding"": [{""display"": ""ObjectType""}],
                     ""text"": ""ObjectType""
                  },
                  ""value"": ""urn:uuid:7edca82f-054d-47f2-a032-9b2a5b5186c1""
               }
            ],
            ""type"":             {
               ""coding"": [               {
                  ""system"": ""2.16.840.1.113883.2.9.2.50.11.1"",
                  ""code"": ""urn:oid:2.16.840.1.113883.2.9.2.50.11.1.2"",
                  ""display"": ""Workflow di Prescrizione Farmaceutica""
               }],
               ""text"": ""Workflow di Prescrizione Farmaceutica""
            },
            ""author"": [{""reference"": ""#contained-Practitioner-3""}],
            ""indexed"": ""2017-03-15T10:01:20"",
            ""status"": ""current"",
            ""securityLabel"": [            {
               ""coding"": [               {
                  ""system"": ""HL7 Confidentiality"",
                  ""code"": ""N"",
                  ""display"": ""Normal""
               }],
               ""text"": ""Normal""
            }],
            ""content"": [            {
               ""attachment"":                {
                  ""contentType"": ""text/x-cda-r2+xml"",
                  ""language"": ""it"",
                  ""url"": ""http://toolkit.ehealth.example:8051/RetrieveDoc?id=2.16.840.1.113883.2.9.2.50.4.4^068317449791249"",
                  ""size"": ""6925"",
                  ""hash"": ""e2dcf2c9677be6510031341452ff238b33121a46""
               },
               ""format"": [               {
                  ""system"": ""melbevan formatCodes v1"",
                  ""code"": ""urn:ihe:iti:xdw:workflowDoc:2011"",
                  ""display"": ""Workflow Document""
               }]
            }],
            ""context"":             {
               ""event"":                {
    ""coding"": [                  {
                     ""system"": ""melbevan eventCodeList v1"",
                     ""code"": ""EROGATA"",
                     ""display"": ""Ricetta Erogata totalmente""
                  }],
                  ""text"": ""Ricetta Erogata totalmente""
               },
               ""period"":                {
                  ""start"": ""20160520131332"",
                  ""end"": ""20160520131332""
               },
               ""facilityType"":                {
                  ""coding"": [                  {
                     ""system"": ""melbevan healthcareFacilityTypeCodes v1"",
                     ""code"": ""Territorio"",
                     ""display"": ""Territorio""
                  }],
                  ""text"": ""Territorio""
               },
               ""practiceSetting"":                {
                  ""coding"": [                  {
                     ""system"": ""melbevan practiceSettingCodes v1"",
                     ""code"": ""026"",
                     ""display"": ""Medicina Generale""
                  }],
                  ""text"": ""Medicina Generale""
               },
               ""sourcePatientInfo"": {""reference"": ""#contained-Patient-2""},
               ""related"": {""identifier"": [               {
                  ""use"": ""usual"",
                  ""type"": {""coding"": [{""code"": ""2.16.840.1.113883.2.9.4.3.8""}]},
                  ""system"": ""urn:ihe:iti:xdw:2013:workflowInstanceId"",
                  ""value"": ""050A00683174497""
               }]}
            }
         }
      },
            {
         ""fullUrl"": ""http://toolkit.ehealth.example:8051/RetrieveDoc?id=2.16.840.1.113883.2.9.4.3.8^050A00697924158"",
         ""resource"":          {
            ""resourceType"": ""DocumentReference"",
            ""id"": ""urn:uuid:645c2921-c5e1-59c8-a223-b8da9872e769"",
            ""text"":             {
               ""status"": ""current"",
               ""div"": ""Approved""
            },
            ""contained"":             [
                              {
                  ""resourceType"": ""Patient"",
                  ""id"": ""contained-Patient-2"",
                  ""text"":                   {
                     ""status"": ""current"",
                     ""div"": ""<div><p>This is generated text<\/p><\/div>""
                  },
                  ""identifier"":                   [
                                          {
                        ""use"": ""usual"",
                        ""type"":                         {
                           ""coding"": [{""display"": ""MPI""}],
                           ""text"": ""MPI""
                        },
                        ""system"": ""2.16.840.1.113883.2.9.2.50.4.1.2"",
                        ""value"": ""1000001"",
                        ""assigner"": {""reference"": ""1000001""}
                     },
                                          {
                        ""use"": ""usual"",
                        ""type"":                         {
                           ""coding"": [{""display"": ""CF""}],
                           ""text"": ""CF""
                        },
                        ""system"": ""2.16.840.1.113883.2.9.4.3.2"",
                        ""value"": ""RSSMRA80A01H501U"",
                        ""assigner"": {""reference"": ""RSSMRA80A01H501U""}
                     }
                  ],
                  ""name"":                   {
                     ""family"": [""ROSSI""],
                     ""given"": [""MARIO""]
                  }
               },
                              {
                  ""resourceType"": ""Practitioner"",
                  ""id"": ""contained-Practitioner-3"",
                  ""identifier"": [                  {
                     ""use"": ""usual"",
                     ""type"":                      {
                        ""coding"": [{""display"": ""CF""}],
                        ""text"": ""CF""
                     },
                     ""system"": ""2.16.840.1.113883.2.9.4.3.2"",
                     ""value"": ""BNCLCU70A01F205X"",
                     ""assigner"": {""reference"": ""BNCLCU70A01F205X""}
                  }],
                  ""name"":                   {
                     ""family"": [""BIANCHI""],
                     ""given"": [""LUCA""]
                  }
               }
            ],
            ""masterIdentifier"": {""value"": ""2.16.840.1.113883.2.9.4.3.8^050A00697924158""},
            ""identifier"":             [
                              {
                  ""use"": ""usual"",
                  ""type"":                   {
                     ""coding"": [{""display"": ""EntryUUID""}],
                     ""text"": ""EntryUUID""
                  },
                  ""value"": ""urn:uuid:645c2921-c5e1-59c8-a223-b8da9872e769""
               },
                              {
                  ""use"": ""usual"",
                  ""type"":                   {
                     ""coding"": [{""display"": ""ObjectType""}],
                     ""text"": ""ObjectType""
                  },
                  ""value"": ""urn:uuid:7edca82f-054d-47f2-a032-9b2a5b5186c1""
               }
            ],
            ""type"":             {
               ""coding"": [               {
                  ""system"": ""2.16.840.1.113883.6.1"",
                  ""code"": ""57833-6"",
                  ""display"": ""Prescrizione Farmaceutica""
               }],
               ""text"": ""Prescrizione Farmaceutica""
            },
            ""author"": [{""reference"": ""#contained-Practitioner-3""}],
            ""indexed"": ""2017-05-31T10:55:18"",
            ""status"": ""current"",
            ""securityLabel"": [            {
               ""coding"": [               {
                  ""system"": ""HL7 Confidentiality"",
                  ""code"": ""N"",
                  ""display"": ""Normal""
               }],
               ""text"": ""Normal""
            }],
            ""content"": [            {
               ""attachment"":                {
                  ""contentType"": ""text/x-cda-r2+xml"",
                  ""language"": ""it"",
                  ""url"": ""http://toolkit.ehealth.example:8051/RetrieveDoc?id=2.16.840.1.113883.2.9.4.3.8^050A00697924158"",
                  ""size"": ""6925"",
                  ""hash"": ""e2dcf2c9677be6510031341452ff238b33121a46""
               },
               ""format"": [               {
                  ""system"": ""melbevan formatCodes v1"",
                  ""code"": ""urn:ihe:iti:xdw:workflowDoc:2011"",
                  ""display"": ""Workflow Document""
               }]
            }],
            ""context"":             {
               ""event"":                {
    ""coding"": [                  {
                     ""system"": ""melbevan eventCodeList v1"",
                     ""code"": ""DISPONIBILE"",
                     ""display"": ""Ricetta Disponibile agli erogatori""
                  }],
                  ""text"": ""Ricetta Disponibile agli erogatori""
               },
               ""period"":                {
                  ""start"": ""20160520131332"",
                  ""end"": ""20160520131332""
               },
               ""facilityType"":                {
                  ""coding"": [                  {
                     ""system"": ""melbevan healthcareFacilityTypeCodes v1"",
                     ""code"": ""Territorio"",
                     ""display"": ""Territorio""
                  }],
                  ""text"": ""Territorio""
               },
               ""practiceSetting"":                {
                  ""coding"": [                  {
                     ""system"": ""melbevan practiceSettingCodes v1"",
                     ""code"": ""026"",
                     ""display"": ""Medicina Generale""
                  }],
                  ""text"": ""Medicina Generale""
               },
               ""sourcePatientInfo"": {""reference"": ""#contained-Patient-2""}
            }
         }
      },
            {
         ""fullUrl"": ""http://toolkit.ehealth.example:8051/RetrieveDoc?id=2.16.840.1.113883.2.9.2.50.4.4^069792415849770"",
         ""resource"":          {
            ""resourceType"": ""DocumentReference"",
            ""id"": ""urn:uuid:645c2921-c5e1-59c8-a223-b8da9872e769"",
            ""text"":             {
               ""status"": ""current"",
               ""div"": ""Approved""
            },
            ""contained"":             [
                              {
                  ""resourceType"": ""Patient"",
                  ""id"": ""contained-Patient-2"",
                  ""text"":                   {
                     ""status"": ""current"",
                     ""div"": ""<div><p>This is generated text<\/p><\/div>""
                  },
                  ""identifier"":                   [
                                          {
                        ""use"": ""usual"",
                        ""type"":                         {
                           ""coding"": [{""display"": ""MPI""}],
                           ""text"": ""MPI""
                        },
                        ""system"": ""2.16.840.1.113883.2.9.2.50.4.1.2"",
                        ""value"": ""1000001"",
                        ""assigner"": {""reference"": ""1000001""}
                     },
                                          {
                        ""use"": ""usual"",
                        ""type"":                         {
                           ""coding"": [{""display"": ""CF""}],
                           ""text"": ""CF""
                        },
                        ""system"": ""2.16.840.1.113883.2.9.4.3.2"",
                        ""value"": ""RSSMRA80A01H501U"",
                        ""assigner"": {""reference"": ""RSSMRA80A01H501U""}
                     }
                  ],
                  ""name"":                   {
                     ""family"": [""ROSSI""],
                     ""given"": [""MARIO""]
                  }
               },
                              {
                  ""resourceType"": ""Practitioner"",
                  ""id"": ""contained-Practitioner-3"",
                  ""identifier"": [                  {
                     ""use"": ""usual"",
                     ""type"":                      {
                        ""coding"": [{""display"": ""CF""}],
                        ""text"": ""CF""
                     },
                     ""system"": ""2.16.840.1.113883.2.9.4.3.2"",
                     ""value"": ""BNCLCU70A01F205X"",
                     ""assigner"": {""reference"": ""BNCLCU70A01F205X""}
                  }],
                  ""name"":                   {
                     ""family"": [""BIANCHI""],
                     ""given"": [""LUCA""]
                  }
               }
            ],
            ""masterIdentifier"": {""value"": ""2.16.840.1.113883.2.9.2.50.4.4^069792415849770""},
            ""identifier"":             [
                              {
                  ""use"": ""usual"",
                  ""type"":                   {
                     ""coding"": [{""display"": ""EntryUUID""}],
                     ""text"": ""EntryUUID""
                  },
                  ""value"": ""urn:uuid:645c2921-c5e1-59c8-a223-b8da9872e769""
               },
                              {
                  ""use"": ""usual"",
                  ""type"":                   {
                     ""coding"": [{""display"": ""ObjectType""}],
                     ""text"": ""ObjectType""
                  },
                  ""value"": ""urn:uuid:7edca82f-054d-47f2-a032-9b2a5b5186c1""
               }
            ],
            ""type"":             {
               ""coding"": [               {
                  ""system"": ""2.16.840.1.113883.2.9.2.50.11.1"",
                  ""code"": ""urn:oid:2.16.840.1.113883.2.9.2.50.11.1.2"",
                  ""display"": ""Workflow di Prescrizione Farmaceutica""
               }],
               ""text"": ""Workflow di Prescrizione Farmaceutica""
            },
            ""author"": [{""reference"": ""#contained-Practitioner-3""}],
            ""indexed"": ""2017-06-07T12:11:43"",
            ""status"": ""current"",
            ""securityLabel"": [            {
               ""coding"": [               {
                  ""system"": ""HL7 Confidentiality"",
                  ""code"": ""N"",
                  ""display"": ""Normal""
               }],
               ""text"": ""Normal""
            }],
            ""content"": [            {
               ""attachment"":                {
                  ""contentType"": ""text/x-cda-r2+xml"",
                  ""language"": ""it"",
                  ""url"": ""http://toolkit.ehealth.example:8051/RetrieveDoc?id=2.16.840.1.113883.2.9.2.50.4.4^069792415849770"",
                  ""size"": ""6925"",
                  ""hash"": ""e2dcf2c9677be6510031341452ff238b33121a46""
               },
               ""format"": [               {
                  ""system"": ""melbevan formatCodes v1"",
                  ""code"": ""urn:ihe:iti:xdw:workflowDoc:2011"",
                  ""display"": ""Workflow Document""
               }]
            }],
            ""context"":             {
               ""event"":                {
    ""coding"": [                  {
                     ""system"": ""melbevan eventCodeList v1"",
                     ""code"": ""EROGATA"",
                     ""display"": ""Ricetta Erogata totalmente""
                  }],
                  ""text"": ""Ricetta Erogata totalmente""
               },
               ""period"":                {
                  ""start"": ""20160520131332"",
                  ""end"": ""20160520131332""
               },
               ""facilityType"":                {
                  ""coding"": [                  {
                     ""system"": ""melbevan healthcareFacilityTypeCodes v1"",
                     ""code"": ""Territorio"",
                     ""display"": ""Territorio""
                  }],
                  ""text"": ""Territorio""
               },
               ""practiceSetting"":                {
                  ""coding"": [                  {
                     ""system"": ""melbevan practiceSettingCodes v1"",
                     ""code"": ""026"",
                     ""display"": ""Medicina Generale""
                  }],
                  ""text"": ""Medicina Generale""
               },
               ""sourcePatientInfo"": {""reference"": ""#contained-Patient-2""},
               ""related"": {""identifier"": [               {
                  ""use"": ""usual"",
                  ""type"": {""coding"": [{""code"": ""2.16.840.1.113883.2.9.4.3.8""}]},
                  ""system"": ""urn:ihe:iti:xdw:2013:workflowInstanceId"",
                  ""value"": ""050A00697924158""
               }]}
            }
         }
      },
            {
         ""fullUrl"": ""http://toolkit.ehealth.example:8051/RetrieveDoc?id=2.16.840.1.113883.2.9.4.3.8^050A00707250654"",
         ""resource"":          {
            ""resourceType"": ""DocumentReference"",
            ""id"": ""urn:uuid:645c2921-c5e1-59c8-a223-b8da9872e769"",
            ""text"":             {
               ""status"": ""current"",
               ""div"": ""Approved""
            },
            ""contained"":             [
                              {
                  ""resourceType"": ""Patient"",
                  ""id"": ""contained-Patient-2"",
                  ""text"":                   {
                     ""status"": ""current"",
                     ""div"": ""<div><p>This is generated text<\/p><\/div>""
                  },
                  ""identifier"":                   [
                                          {
                        ""use"": ""usual"",
                        ""type"":                         {
                           ""coding"": [{""display"": ""MPI""}],
                           ""text"": ""MPI""
                        },
                        ""system"": ""2.16.840.1.113883.2.9.2.50.4.1.2"",
                        ""value"": ""1000001"",
                        ""assigner"": {""reference"": ""1000001""}
                     },
                                          {
                        ""use"": ""usual"",
                        ""type"":                         {
                           ""coding"": [{""display"": ""CF""}],
                           ""text"": ""CF""
                        },
                        ""system"": ""2.16.840.1.113883.2.9.4.3.2"",
                        ""value"": ""RSSMRA80A01H501U"",
                        ""assigner"": {""reference"": ""RSSMRA80A01H501U""}
                     }
                  ],
                  ""name"":                   {
                     ""family"": [""ROSSI""],
                     ""given"": [""MARIO""]
                  }
               },
                              {
                  ""resourceType"": ""Practitioner"",
                  ""id"": ""contained-Practitioner-3"",
                  ""identifier"": [                  {
                     ""use"": ""usual"",
                     ""type"":                      {
                        ""coding"": [{""display"": ""CF""}],
                        ""text"": ""CF""
                     },
                     ""system"": ""2.16.840.1.113883.2.9.4.3.2"",
                     ""value"": ""BNCLCU70A01F205X"",
                     ""assigner"": {""reference"": ""BNCLCU70A01F205X""}
                  }],
                  ""name"":                   {
                     ""family"": [""BIANCHI""],
                     ""given"": [""LUCA""]
                  }
               }
            ],
            ""masterIdentifier"": {""value"": ""2.16.840.1.113883.2.9.4.3.8^050A00707250654""},
            ""identifier"":             [
                              {
                  ""use"": ""usual"",
                  ""type"":                   {
                     ""coding"": [{""display"": ""EntryUUID""}],
                     ""text"": ""EntryUUID""
                  },
                  ""value"": ""urn:uuid:645c2921-c5e1-59c8-a223-b8da9872e769""
               },
                              {
                  ""use"": ""usual"",
                  ""type"":                   {
                     ""coding"": [{""display"": ""ObjectType""}],
                     ""text"": ""ObjectType""
                  },
                  ""value"": ""urn:uuid:7edca82f-054d-47f2-a032-9b2a5b5186c1""
               }
            ],
            ""type"":             {
               ""coding"": [               {
                  ""system"": ""2.16.840.1.113883.6.1"",
                  ""code"": ""57833-6"",
                  ""display"": ""Prescrizione Farmaceutica""
               }],
               ""text"": ""Prescrizione Farmaceutica""
            },
            ""author"": [{""reference"": ""#contained-Practitioner-3""}],
            ""indexed"": ""2017-07-13T14:29:30"",
            ""status"": ""current"",
            ""securityLabel"": [            {
               ""coding"": [               {
                  ""system"": ""HL7 Confidentiality"",
                  ""code"": ""N"",
                  ""display"": ""Normal""
               }],
               ""text"": ""Normal""
            }],
            ""content"": [            {
               ""attachment"":                {
                  ""contentType"": ""text/x-cda-r2+xml"",
                  ""language"": ""it"",
                  ""url"": ""http://toolkit.ehealth.example:8051/RetrieveDoc?id=2.16.840.1.113883.2.9.4.3.8^050A00707250654"",
                  ""size"": ""6925"",
                  ""hash"": ""e2dcf2c9677be6510031341452ff238b33121a46""
               },
               ""format"": [               {
                  ""system"": ""melbevan formatCodes v1"",
                  ""code"": ""urn:ihe:iti:xdw:workflowDoc:2011"",
                  ""display"": ""Workflow Document""
               }]
            }],
            ""context"":             {
               ""event"":                {
    ""coding"": [                  {
                     ""system"": ""melbevan eventCodeList v1"",
                     ""code"": ""DISPONIBILE"",
                     ""display"": ""Ricetta Disponibile agli erogatori""
                  }],
                  ""text"": ""Ricetta Disponibile agli erogatori""
               },
               ""period"":                {
                  ""start"": ""20160520131332"",
                  ""end"": ""20160520131332""
               },
               ""facilityType"":                {
                  ""coding"": [                  {
                     ""system"": ""melbevan healthcareFacilityTypeCodes v1"",
                     ""code"": ""Territorio"",
                     ""display"": ""Territorio""
                  }],
                  ""text"": ""Territorio""
               },
               ""practiceSetting"":                {
                  ""coding"": [                  {
                     ""system"": ""melbevan practiceSettingCodes v1"",
                     ""code"": ""026"",
                     ""display"": ""Medicina Generale""
                  }],
                  ""text"": ""Medicina Generale""
               },
               ""sourcePatientInfo"": {""reference"": ""#contained-Patient-2""}
            }
         }
      },
            {
         ""fullUrl"": ""http://toolkit.ehealth.example:8051/RetrieveDoc?id=2.16.840.1.113883.2.9.2.50.4.4^070725065482268"",
         ""resource"":          {
            ""resourceType"": ""DocumentReference"",
            ""id"": ""urn:uuid:645c2921-c5e1-59c8-a223-b8da9872e769"",
            ""text"":             {
               ""status"": ""current"",
               ""div"": ""Approved""
            },
            ""contained"":             [
                              {
                  ""resourceType"": ""Patient"",
                  ""id"": ""contained-Patient-2"",
                  ""text"":                   {
                     ""status"": ""current"",
                     ""div"": ""<div><p>This is generated text<\/p><\/div>""
                  },
                  ""identifier"":                   [
                                          {
                        ""use"": ""usual"",
                        ""type"":                         {
                           ""coding"": [{""display"": ""MPI""}],
                           ""text"": ""MPI""
                        },
                        ""system"": ""2.16.840.1.113883.2.9.2.50.4.1.2"",
                        ""value"": ""1000001"",
                        ""assigner"": {""reference"": ""1000001""}
                     },
                                          {
                        ""use"": ""usual"",
                        ""type"":                         {
                           ""coding"": [{""display"": ""CF""}],
                           ""text"": ""CF""
                        },
                        ""system"": ""2.16.840.1.113883.2.9.4.3.2"",
                        ""value"": ""RSSMRA80A01H501U"",
                        ""assigner"": {""reference"": ""RSSMRA80A01H501U""}
                     }
                  ],
                  ""name"":                   {
                     ""family"": [""ROSSI""],
                     ""given"": [""MARIO""]
                  }
               },
                              {
                  ""resourceType"": ""Practitioner"",
                  ""id"": ""contained-Practitioner-3"",
                  ""identifier"": [                  {
                     ""use"": ""usual"",
                     ""type"":                      {
                        ""coding"": [{""display"": ""CF""}],
                        ""text"": ""CF""
                     },
                     ""system"": ""2.16.840.1.113883.2.9.4.3.2"",
                     ""value"": ""BNCLCU70A01F205X"",
                     ""assigner"": {""reference"": ""BNCLCU70A01F205X""}
                  }],
                  ""name"":                   {
                     ""family"": [""BIANCHI""],
                     ""given"": [""LUCA""]
                  }
               }
            ],
            ""masterIdentifier"": {""value"": ""2.16.840.1.113883.2.9.2.50.4.4^070725065482268""},
            ""identifier"":             [
                              {
                  ""use"": ""usual"",
                  ""type"":                   {
                     ""coding"": [{""display"": ""EntryUUID""}],
                     ""text"": ""EntryUUID""
                  },
                  ""value"": ""urn:uuid:645c2921-c5e1-59c8-a223-b8da9872e769""
               },
                              {
                  ""use"": ""usual"",
                  ""type"":                   {
                     ""coding"": [{""display"": ""ObjectType""}],
                     ""text"": ""ObjectType""
                  },
                  ""value"": ""urn:uuid:7edca82f-054d-47f2-a032-9b2a5b5186c1""
               }
            ],
            ""type"":             {
               ""coding"": [               {
                  ""system"": ""2.16.840.1.113883.2.9.2.50.11.1"",
                  ""code"": ""urn:oid:2.16.840.1.113883.2.9.2.50.11.1.2"",
                  ""display"": ""Workflow di Prescrizione Farmaceutica""
               }],
               ""text"": ""Workflow di Prescrizione Farmaceutica""
            },
            ""author"": [{""reference"": ""#contained-Practitioner-3""}],
            ""indexed"": ""2017-07-13T14:29:23"",
            ""status"": ""current"",
            ""securityLabel"": [            {
               ""coding"": [               {
                  ""system"": ""HL7 Confidentiality"",
                  ""code"": ""N"",
                  ""display"": ""Normal""
               }],
               ""text"": ""Normal""
            }],
            ""content"": [            {
               ""attachment"":                {
                  ""contentType"": ""text/x-cda-r2+xml"",
                  ""language"": ""it"",
                  ""url"": ""http://toolkit.ehealth.example:8051/RetrieveDoc?id=2.16.840.1.113883.2.9.2.50.4.4^070725065482268"",
                  ""size"": ""6925"",
                  ""hash"": ""e2dcf2c9677be6510031341452ff238b33121a46""
               },
               ""format"": [               {
                  ""system"": ""melbevan formatCodes v1"",
                  ""code"": ""urn:ihe:iti:xdw:workflowDoc:2011"",
                  ""display"": ""Workflow Document""
               }]
            }],
            ""context"":             {
               ""event"":                {
    ""coding"": [                  {
                     ""system"": ""melbevan eventCodeList v1"",
                     ""code"": ""DISPONIBILE"",
                     ""display"": ""Ricetta Disponibile agli erogatori""
                  }],
                  ""text"": ""Ricetta Disponibile agli erogatori""
               },
               ""period"":                {
                  ""start"": ""20160520131332"",
                  ""end"": ""20160520131332""
               },
               ""facilityType"":                {
                  ""coding"": [                  {
                     ""system"": ""melbevan healthcareFacilityTypeCodes v1"",
                     ""code"": ""Territorio"",
                     ""display"": ""Territorio""
                  }],
                  ""text"": ""Territorio""
               },
               ""practiceSetting"":                {
                  ""coding"": [                  {
                     ""system"": ""melbevan practiceSettingCodes v1"",
                     ""code"": ""026"",
                     ""display"": ""Medicina Generale""
                  }],
                  ""text"": ""Medicina Generale""
               },
               ""sourcePatientInfo"": {""reference"": ""#contained-Patient-2""},
               ""related"": {""identifier"": [               {
                  ""use"": ""usual"",
                  ""type"": {""coding"": [{""code"": ""2.16.840.1.113883.2.9.4.3.8""}]},
                  ""system"": ""urn:ihe:iti:xdw:2013:workflowInstanceId"",
                  ""value"": ""050A00707250654""
               }]}
            }
         }
      },
            {
         ""fullUrl"": ""http://toolkit.ehealth.example:8051/RetrieveDoc?id=2.16.840.1.113883.2.9.4.3.8^050A00711660971"",
         ""resource"":          {
            ""resourceType"": ""DocumentReference"",
            ""id"": ""urn:uuid:645c2921-c5e1-59c8-a223-b8da9872e769"",
            ""text"":             {
               ""status"": ""current"",
               ""div"": ""Approved""
            },
            ""contained"":             [
                              {
                  ""resourceType"": ""Patient"",
                  ""id"": ""contained-Patient-2"",
                  ""text"":                   {
                     ""status"": ""current"",
                     ""div"": ""<div><p>This is generated text<\/p><\/div>""
                  },
                  ""identifier"":                   [
                                          {
                        ""use"": ""usual"",
                        ""type"":                         {
                           ""coding"": [{""display"": ""MPI""}],
                           ""text"": ""MPI""
                        },
                        ""system"": ""2.16.840.1.113883.2.9.2.50.4.1.2"",
                        ""value"": ""1000001"",
                        ""assigner"": {""reference"": ""1000001""}
                     },
                                          {
                        ""use"": ""usual"",
                        ""type"":                         {
                           ""coding"": [{""display"": ""CF""}],
                           ""text"": ""CF""
                        },
                        ""system"": ""2.16.840.1.113883.2.9.4.3.2"",
                        ""value"": ""RSSMRA80A01H501U"",
                        ""assigner"": {""reference"": ""RSSMRA80A01H501U""}
                     }
                  ],
                  ""name"":                   {
                     ""family"": [""ROSSI""],
                     ""given"": [""MARIO""]
                  }
               },
                              {
                  ""resourceType"": ""Practitioner"",
                  ""id"": ""contained-Practitioner-3"",
                  ""identifier"": [                  {
                     ""use"": ""usual"",
                     ""type"":                      {
                        ""coding"": [{""display"": ""CF""}],
                        ""text"": ""CF""
                     },
                     ""system"": ""2.16.840.1.113883.2.9.4.3.2"",
                     ""value"": ""BNCLCU70A01F205X"",
                     ""assigner"": {""reference"": ""BNCLCU70A01F205X""}
                  }],
                  ""name"":                   {
                     ""family"": [""BIANCHI""],
                     ""given"": [""LUCA""]
                  }
               }
            ],
            ""masterIdentifier"": {""value"": ""2.16.840.1.113883.2.9.4.3.8^050A00711660971""},
            ""identifier"":             [
                              {
                  ""use"": ""usual"",
                  ""type"":                   {
                     ""coding"": [{""display"": ""EntryUUID""}],
                     ""text"": ""EntryUUID""
                  },
                  ""value"": ""urn:uuid:645c2921-c5e1-59c8-a223-b8da9872e769""
               },
                              {
                  ""use"": ""usual"",
                  ""type"":                   {
                     ""coding"": [{""display"": ""ObjectType""}],
                     ""text"": ""ObjectType""
                  },
                  ""value"": ""urn:uuid:7edca82f-054d-47f2-a032-9b2a5b5186c1""
               }
            ],
            ""type"":             {
               ""coding"": [               {
                  ""system"": ""2.16.840.1.113883.6.1"",
                  ""code"": ""57833-6"",
                  ""display"": ""Prescrizione Farmaceutica""
               }],
               ""text"": ""Prescrizione Farmaceutica""
            },
            ""author"": [{""reference"": ""#contained-Practitioner-3""}],
            ""indexed"": ""2017-08-23T11:23:17"",
            ""status"": ""current"",
            ""securityLabel"": [            {
               ""coding"": [               {
                  ""system"": ""HL7 Confidentiality"",
                  ""code"": ""N"",
                  ""display"": ""Normal""
               }],
               ""text"": ""Normal""
            }],
            ""content"": [            {
               ""attachment"":                {
                  ""contentType"": ""text/x-cda-r2+xml"",
                  ""language"": ""it"",
                  ""url"": ""http://toolkit.ehealth.example:8051/RetrieveDoc?id=2.16.840.1.113883.2.9.4.3.8^050A00711660971"",
                  ""size"": ""6925"",
                  ""hash"": ""e2dcf2c9677be6510031341452ff238b33121a46""
               },
               ""format"": [               {
                  ""system"": ""melbevan formatCodes v1"",
                  ""code"": ""urn:ihe:iti:xdw:workflowDoc:2011"",
                  ""display"": ""Workflow Document""
               }]
            }],
            ""context"":             {
               ""event"":                {
    ""coding"": [                  {
                     ""system"": ""melbevan eventCodeList v1"",
                     ""code"": ""DISPONIBILE"",
                     ""display"": ""Ricetta Disponibile agli erogatori""
                  }],
                  ""text"": ""Ricetta Disponibile agli erogatori""
               },
               ""period"":                {
                  ""start"": ""20160520131332"",
                  ""end"": ""20160520131332""
               },
               ""facilityType"":                {
                  ""coding"": [                  {
                     ""system"": ""melbevan healthcareFacilityTypeCodes v1"",
                     ""code"": ""Territorio"",
                     ""display"": ""Territorio""
                  }],
                  ""text"": ""Territorio""
               },
               ""practiceSetting"":                {
                  ""coding"": [                  {
                     ""system"": ""melbevan practiceSettingCodes v1"",
                     ""code"": ""026"",
                     ""display"": ""Medicina Generale""
                  }],
                  ""text"": ""Medicina Generale""
               },
               ""sourcePatientInfo"": {""reference"": ""#contained-Patient-2""}
            }
         }
      },
            {
         ""fullUrl"": ""http://toolkit.ehealth.example:8051/RetrieveDoc?id=2.16.840.1.113883.2.9.2.50.4.4^071166097192509"",
         ""resource"":          {
            ""resourceType"": ""DocumentReference"",
            ""id"": ""urn:uuid:645c2921-c5e1-59c8-a223-b8da9872e769"",
            ""text"":             {
               ""status"": ""current"",
               ""div"": ""Approved""
            },
            ""contained"":             [
                              {
                  ""resourceType"": ""Patient"",
                  ""id"": ""contained-Patient-2"",
                  ""text"":                   {
                     ""status"": ""current"",
                     ""div"": ""<div><p>This is generated text<\/p><\/div>""
                  },
                  ""identifier"":                   [
                                          {
                        ""use"": ""usual"",
                        ""type"":                         {
                           ""coding"": [{""display"": ""MPI""}],
                           ""text"": ""MPI""
                        },
                        ""system"": ""2.16.840.1.113883.2.9.2.50.4.1.2"",
                        ""value"": ""1000001"",
                        ""assigner"": {""reference"": ""1000001""}
                     },
                                          {
                        ""use"": ""usual"",
                        ""type"":                         {
                           ""coding"": [{""display"": ""CF""}],
                           ""text"": ""CF""
                        },
                        ""system"": ""2.16.840.1.113883.2.9.4.3.2"",
                        ""value"": ""RSSMRA80A01H501U"",
                        ""assigner"": {""reference"": ""RSSMRA80A01H501U""}
                     }
                  ],
                  ""name"":                   {
                     ""family"": [""ROSSI""],
                     ""given"": [""MARIO""]
                  }
               },
                              {
                  ""resourceType"": ""Practitioner"",
                  ""id"": ""contained-Practitioner-3"",
                  ""identifier"": [                  {
                     ""use"": ""usual"",
                     ""type"":                      {
                        ""coding"": [{""display"": ""CF""}],
                        ""text"": ""CF""
                     },
                     ""system"": ""2.16.840.1.113883.2.9.4.3.2"",
                     ""value"": ""BNCLCU70A01F205X"",
                     ""assigner"": {""reference"": ""BNCLCU70A01F205X""}
                  }],
                  ""name"":                   {
                     ""family"": [""BIANCHI""],
                     ""given"": [""LUCA""]
                  }
               }
            ],
            ""masterIdentifier"": {""value"": ""2.16.840.1.113883.2.9.2.50.4.4^071166097192509""},
            ""identifier"":             [
                              {
                  ""use"": ""usual"",
                  ""type"":                   {
                     ""coding"": [{""display"": ""EntryUUID""}],
                     ""text"": ""EntryUUID""
                  },
                  ""value"": ""urn:uuid:645c2921-c5e1-59c8-a223-b8da9872e769""
               },
                              {
                  ""use"": ""usual"",
                  ""type"":                   {
                     ""coding"": [{""display"": ""ObjectType""}],
                     ""text"": ""ObjectType""
                  },
                  ""value"": ""urn:uuid:7edca82f-054d-47f2-a032-9b2a5b5186c1""
               }
            ],
            ""type"":             {
               ""coding"": [               {
                  ""system"": ""2.16.840.1.113883.2.9.2.50.11.1"",
                  ""code"": ""urn:oid:2.16.840.1.113883.2.9.2.50.11.1.2"",
                  ""display"": ""Workflow di Prescrizione Farmaceutica""
               }],
               ""text"": ""Workflow di Prescrizione Farmaceutica""
            },
            ""author"": [{""reference"": ""#contained-Practitioner-3""}],
            ""indexed"": ""2017-08-23T11:23:05"",
            ""status"": ""current"",
            ""securityLabel"": [            {
               ""coding"": [               {
                  ""system"": ""HL7 Confidentiality"",
                  ""code"": ""N"",
                  ""display"": ""Normal""
               }],
               ""text"": ""Normal""
            }],
            ""content"": [            {
               ""attachment"":                {
                  ""contentType"": ""text/x-cda-r2+xml"",
                  ""language"": ""it"",
                  ""url"": ""http://toolkit.ehealth.example:8051/RetrieveDoc?id=2.16.840.1.113883.2.9.2.50.4.4^071166097192509"",
                  ""size"": ""6925"",
                  ""hash"": ""e2dcf2c9677be6510031341452ff238b33121a46""
               },
               ""format"": [               {
                  ""system"": ""melbevan formatCodes v1"",
                  ""code"": ""urn:ihe:iti:xdw:workflowDoc:2011"",
                  ""display"": ""Workflow Document""
               }]
            }],
            ""context"":             {
               ""event"":                {
    ""coding"": [                  {
                     ""system"": ""melbevan eventCodeList v1"",
                     ""code"": ""DISPONIBILE"",
                     ""display"": ""Ricetta Disponibile agli erogatori""
                  }],
                  ""text"": ""Ricetta Disponibile agli erogatori""
               },
               ""period"":                {
                  ""start"": ""20160520131332"",
                  ""end"": ""20160520131332""
               },
               ""facilityType"":                {
                  ""coding"": [                  {
                     ""system"": ""melbevan healthcareFacilityTypeCodes v1"",
                     ""code"": ""Territorio"",
                     ""display"": ""Territorio""
                  }],
                  ""text"": ""Territorio""
               },
               ""practiceSetting"":                {
                  ""coding"": [                  {
                     ""system"": ""melbevan practiceSettingCodes v1"",
                     ""code"": ""026"",
                     ""display"": ""Medicina Generale""
                  }],
                  ""text"": ""Medicina Generale""
               },
               ""sourcePatientInfo"": {""reference"": ""#contained-Patient-2""},
               ""related"": {""identifier"": [               {
                  ""use"": ""usual"",
                  ""type"": {""coding"": [{""code"": ""2.16.840.1.113883.2.9.4.3.8""}]},
                  ""system"": ""urn:ihe:iti:xdw:2013:workflowInstanceId"",
                  ""value"": ""050A00711660971""
               }]}
            }
         }
      }
   ]
}";

        /// <summary>
        /// A nested static class of endpoint addresses, push settings and numeric limits, read as
        /// StaticVariables.Constants plus the field name. Its fields are static but neither const
        /// nor readonly, so they can be reassigned at run time and cannot serve as case labels or
        /// attribute arguments. They are initialized in textual order before first use. Being
        /// static, the class cannot be instantiated or inherited.
        /// </summary>
        public static class Constants
        {
            /// <summary>
            /// Full HTTPS address on the portal host, with a path ending in a PHP script and no
            /// query string, so any parameters must be added by the caller starting with '?'. Along
            /// with RVE18, ITI67 and the three account addresses further down, it is one of six
            /// addresses here that use HTTPS on that host.
            /// </summary>
            public static string RVE1 = "https://portal.ehealth-region.example/IMSRVE/Auth/AuthorizationServer.php";
            /// <summary>
            /// Plain HTTP address with an explicit port on the toolkit host. This class keeps no
            /// shared base address, so each field carries its own scheme, host and port, and moving
            /// a service means editing every field that names it.
            /// </summary>
            public static string RVE10 = "http://toolkit.ehealth.example:8010/farmadati/productdetailsearch.php";
            /// <summary>
            /// Shares host and port with RVE12 and RVE13 and differs from them only in the last
            /// path segment, so a port change on that host has to be repeated in all three fields.
            /// </summary>
            public static string RVE11 = "http://toolkit.ehealth.example:8058/productmonographsearch";
            /// <summary>
            /// Same host and port as RVE11. Unlike RVE10, its path has no file extension, so the
            /// last segment is a bare word.
            /// </summary>
            public static string RVE12 = "http://toolkit.ehealth.example:8058/productinteractionsearch";
            /// <summary>
            /// The last of the three addresses on that port. The path carries no query, so any
            /// identifiers the service needs must be appended or posted by the caller.
            /// </summary>
            public static string RVE13 = "http://toolkit.ehealth.example:8058/interactionbetweenproductsearch";
            /// <summary>
            /// Uses a port shared only with RVE15. Both paths lack extensions and queries, so the
            /// two fields change together if that service moves.
            /// </summary>
            public static string RVE14 = "http://toolkit.ehealth.example:8054/pharmacylocation";
            /// <summary>
            /// The second address on that port. Its last segment is a single word with no
            /// extension, so appending a query takes only '?' followed by the encoded parameters.
            /// </summary>
            public static string RVE15 = "http://toolkit.ehealth.example:8054/physiciansearch";
            /// <summary>
            /// Shares the portal host and the servizi path segment with ITI67, so both fields need
            /// editing if that directory changes. It uses HTTPS like RVE1.
            /// </summary>
            public static string RVE18 = "https://portal.ehealth-region.example/IMSRVE/servizi/DemographicSearch.php";
            /// <summary>
            /// Same host and port as RVE10, in a different directory; it too ends in a PHP script
            /// with no query.
            /// </summary>
            public static string RVE21 = "http://toolkit.ehealth.example:8010/pdf_test/get_pdf.php";
            
            /// <summary>
            /// HTTPS address whose last segment names the DocumentReference resource type, the type
            /// of every entry in the RICETTE bundles. The self links inside those bundles show the
            /// FHIR search parameters patient.identifier, type and indexed, but they point to the
            /// toolkit host rather than this one.
            /// </summary>
            public static string ITI67 = "https://portal.ehealth-region.example/IMSRVE/servizi/DocumentReference.php";
            /// <summary>
            /// Ends with an id parameter whose value is a dotted prefix followed by a caret, left
            /// open so a code can be appended. That prefix equals the one before the caret in
            /// prescription masterIdentifier values. Appending the fifteen characters after that
            /// caret, such as 050A00206977741 from RICETTE, yields an id that repeats the whole
            /// masterIdentifier. Workflow entries use a different prefix, so their codes do not fit
            /// here. The caret is not percent-encoded.
            /// </summary>
            public static string DOC_XML = "http://toolkit.ehealth.example:8050/RetrieveDoc?id=2.16.840.1.113883.2.9.4.3.8^";
            /// <summary>
            /// Composite format string with two slots: {0} fills tipodoc and {1} fills nomefile.
            /// string.Format inserts both arguments as given, without URL escaping, and throws
            /// FormatException when fewer than two arguments are supplied. The accesskey parameter
            /// is fixed text rather than a slot, so every formatted address carries the same value.
            /// </summary>
            public static string ImageFarmaco = "http://webservices-farmadati.dyndns.ws/WS_DOC/GetDoc.aspx?accesskey=YOUR_ACCESS_KEY&tipodoc={0}&nomefile={1}";
            /// <summary>
            /// HTTPS address in the same directory on the portal host as CHANGE_PASSWORD and
            /// RESET_PASSWORD; the three differ only in the script name.
            /// </summary>
            public static string CHANGE_DATA = "https://portal.ehealth-region.example/IMSRVE/sito_mobile/change_data.php";
            /// <summary>
            /// Sits beside CHANGE_DATA and RESET_PASSWORD. Like them it carries no query, so any
            /// request data must be added by the caller.
            /// </summary>
            public static string CHANGE_PASSWORD = "https://portal.ehealth-region.example/IMSRVE/sito_mobile/change_password.php";
            /// <summary>
            /// The third address in that directory. All three use HTTPS, unlike
            /// REGISTER_NOTIFICATIONS below.
            /// </summary>
            public static string RESET_PASSWORD = "https://portal.ehealth-region.example/IMSRVE/sito_mobile/reset_password.php";
            /// <summary>
            /// Plain HTTP address sharing host and port with RVE10 and RVE21, so the three move
            /// together, though this one sits in its own directory.
            /// </summary>
            public static string REGISTER_NOTIFICATIONS = "http://toolkit.ehealth.example:8010/backend_app/get_mpi.php";

            /// <summary>
            /// Plain string with no format check here. It is grouped with ListenConnectionString
            /// and NotificationHubName, apart from the HTTP addresses.
            /// </summary>
            public static string SenderID = "YOUR_GCM_SENDER_ID";
            public static string ListenConnectionString = "Endpoint=sb://YOUR_NAMESPACE.servicebus.windows.net/;SharedAccessKeyName=DefaultListenSharedAccessSignature;SharedAccessKey=YOUR_SHARED_ACCESS_KEY";
            /// <summary>
            /// Hub name looked up inside the namespace that ListenConnectionString points to. A hub
            /// name from another namespace would not be found with that connection string.
            /// </summary>
            public static string NotificationHubName = "YOUR_NOTIFICATION_HUB_NAME";

            /// <summary>
            /// Built with the three-argument DateTime constructor, so its time is midnight and its
            /// Kind is Unspecified. Comparing it with DateTime.Now or a UTC value compares ticks
            /// only, with no time-zone conversion. As a static initializer it is evaluated once per
            /// process, when the class is initialized.
            /// </summary>
            public static DateTime FIRST_DATE = new DateTime(2015, 1, 9);
            /// <summary>
            /// A day count as an int. A window of this size ending at a given moment starts at
            /// moment.AddDays(-SearchRangeInDays), so 30 gives a start exactly 720 hours earlier.
            /// DateTime arithmetic adds fixed ticks, so local daylight-saving changes do not alter
            /// that span.
            /// </summary>
            public static int SearchRangeInDays = 30;
            /// <summary>
            /// A minute count as an int; TimeSpan.FromMinutes(15) is 900 seconds. It holds the same
            /// value as ForceRefreshInMinutes but is a separate field, so changing one leaves the
            /// other unchanged.
            /// </summary>
            public static int LoginTimeoutInMinutes = 15;
            /// <summary>
            /// Kept separate from LoginTimeoutInMinutes despite the equal value. Fifteen minutes is
            /// 900000 milliseconds for any API that takes milliseconds.
            /// </summary>
            public static int ForceRefreshInMinutes = 15;
            /// <summary>
            /// Version text kept as a string, so string ordering is not numeric: by ordinal
            /// comparison a component of 9 sorts after 33 because '9' is greater than '3'. Parsing
            /// it with System.Version gives component-wise numeric comparison.
            /// </summary>
            public static string Versione = "1.5.33";
        }

        /// <summary>
        /// Prescription event codes as const strings, so they work as switch case labels and are
        /// compiled into every call site; changing one means rebuilding the code that uses it.
        /// Annullata, Disponibile and Erogata equal context.event coding codes in the RICETTE
        /// bundles, and InCarico appears in none of them. Comparison with == or a switch is ordinal
        /// and case-sensitive, so codes must arrive in capitals to match.
        /// </summary>
        public static class StatiPrescrizione
        {
            /// <summary>
            /// The code of the RICETTE workflow entry whose related value points at that bundle's
            /// second prescription, so that prescription carries DISPONIBILE itself while its
            /// workflow carries this state.
            /// </summary>
            public const string Annullata = "ANNULLATA";
            /// <summary>
            /// Every prescription entry in the RICETTE fields carries this code, and so do the last
            /// two workflows in RICETTE5, so it appears on both kinds of entry.
            /// </summary>
            public const string Disponibile = "DISPONIBILE";
            /// <summary>
            /// Unlike the other three, this code contains an underscore. No bundle in this class
            /// uses it, so there is no example data here for code that handles it.
            /// </summary>
            public const string InCarico = "IN_CARICO";
            /// <summary>
            /// The code on the workflow entries of RICETTE2, RICETTE4 and the first four pairs of
            /// RICETTE5, and never on a prescription entry in these fields.
            /// </summary>
            public const string Erogata = "EROGATA";
        }
    }
}
